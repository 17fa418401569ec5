/*
 * Service layer for ContentType entities: it wraps CDAContentType for reads, writes and service
 * actions. Saves and deletes also write archive rows through CSArchive, and deletes log the entity
 * and its archives first. Each write resolves one CConnectionTx and passes it to every database
 * call, then commits on success, rolls back on an exception and always closes. Query and action
 * methods simply forward to a new CDAContentType instance. All members are virtual, so a derived
 * class can replace individual steps.
 */
using System;
using System.Data.SqlClient;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Holds no fields. Every call creates its own data-access and archive service objects.
    /// </summary>
    public class CSContentTypeBase
    {
        /// <summary>
        /// The overloads without a connection or deepSave supply null and false and delegate to the
        /// full Save.
        /// </summary>
        public virtual CEContentType Save(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType, string saveComment)
            => Save(AuthUserID, appSettings, ContentType, saveComment, null, false);

        public virtual CEContentType Save(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType, string saveComment, bool deepSave)
            => Save(AuthUserID, appSettings, ContentType, saveComment, null, deepSave);

        public virtual CEContentType Save(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType, string saveComment, CConnectionTx cnnTx)
            => Save(AuthUserID, appSettings, ContentType, saveComment, cnnTx, false);

        public virtual CEContentType Save(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // From here on only the returned wrapper is used. The data save, the archive save and
            // the final commit or rollback all act on one transaction.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {

                // The archive is built from this returned entity, so it records the TransactionID
                // and other values produced by the save rather than those of the caller's object.
                CEContentType SavedContentType = new CDAContentType().Save(AuthUserID, ContentType, cnnTx);

                // Save Archives.
                if (SavedContentType.ShouldArchive())
                {
                    // ForceInt is given 0 as its default argument for TransactionID. The caller's
                    // saveComment is stored on the archive.
                    var temp = new CEArchive(SavedContentType, CLibraryUtils.ForceInt(SavedContentType.TransactionID, 0), saveComment);

                    // Save Archive.
                    temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                }

                // Commit transacted database operation (if applicable).
                cnnTx.Commit();

                // Return object.
                return SavedContentType;
            }
            catch (Exception ex)
            {
                // Reverts both the saved row and any archive row before rethrowing.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Executes on success and on failure, so the wrapper is closed whether Commit or
                // Rollback ran.
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType)
            => Delete(AuthUserID, appSettings, ContentType, null);

        /// <summary>
        /// Order matters here: the archive row and both logs are written while the row still
        /// exists, and only then is it deleted.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentType ContentType, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Save Archives.
                if (ContentType.ShouldArchive())
                {
                    // Uses the fixed comment "Deleted" for the archive record of a removed entity.
                    var temp = new CEArchive(ContentType, CLibraryUtils.ForceInt(ContentType.TransactionID, 0), "Deleted");
                    temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                }

                // Log the entity before delete.
                CLibraryUtils.LogEntity(appSettings, ContentType, @"Deleted\");

                // Log the archive before delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, ContentType, @"Deleted\", true, cnnTx);

                // Delete.
                new CDAContentType().Delete(AuthUserID, ContentType, cnnTx);

                // Nothing is committed until the delete succeeds. An exception in archiving,
                // archive logging or deleting rolls back all database work done in this call.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentTypes ContentTypes)
            => Delete(AuthUserID, appSettings, ContentTypes, null);

        /// <summary>
        /// Each entity is archived and logged individually, but the removal itself is one
        /// CDAContentType.Delete call for the whole collection, inside one transaction. An empty
        /// collection skips the loop and still reaches the data layer.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentTypes ContentTypes, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Save Archives and Log Files.
                foreach (CEContentType ContentType in ContentTypes)
                {
                    // ShouldArchive is evaluated per entity, so only the qualifying members of the
                    // collection get an archive row.
                    if (ContentType.ShouldArchive())
                    {
                        var temp = new CEArchive(ContentType, CLibraryUtils.ForceInt(ContentType.TransactionID, 0), "Deleted");
                        temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                    }

                    // Log the entity before delete.
                    CLibraryUtils.LogEntity(appSettings, ContentType, @"Deleted\");

                    // Log the archive before delete.
                    new CSArchive().LogArchives(AuthUserID, appSettings, ContentType, @"Deleted\", true, cnnTx);
                }

                // Delete.
                new CDAContentType().Delete(AuthUserID, ContentTypes, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        // Generated from Get By Primary Keys
        public virtual CEContentType GetByPrimaryKey(int AuthUserID, int ContentType_ID)
        {
            return new CDAContentType().GetByPrimaryKey(AuthUserID, ContentType_ID);
        }
        public virtual CEContentType GetByPrimaryKey(int AuthUserID, int ContentType_ID, bool Deep_Load)
        {
            // DEPRECATED
            return new CDAContentType().GetByPrimaryKey(AuthUserID, ContentType_ID);
        }

        // Generated from Get By Foreign Keys
        public virtual CEContentTypes GetByForeignKey(int AuthUserID)
        {
            // This entity has no foreign-key parameters, so the query takes only AuthUserID. It
            // passes Unspecified sort, ascending order and 0 for page size and page number.
            return new CDAContentType().GetByForeignKey(AuthUserID, enColContentType.Unspecified, true, 0, 0);
        }

        // Generated from Get By Foreign Keys and Paginated.
        public virtual CEContentTypes GetByForeignKey(int AuthUserID, enColContentType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAContentType().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
        }

        // Generated from Get By Search.
        public virtual CEContentTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColContentType SortColumn, bool SortAscending)
        {
            // Paging is passed before sorting here, unlike the paginated GetByForeignKey above.
            return new CDAContentType().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        // Generated from Get All.
        public virtual CEContentTypes GetAll(int AuthUserID)
        {
            return new CDAContentType().GetAll(AuthUserID);
        }

        public virtual CEContentTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAContentType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEContentTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAContentType().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        // Generated from Validate.
        public virtual CValidationResult Validate(int AuthUserID, CEContentType ContentType)
        {
            // Instantiate a new empty Validation.
            CValidationResult vr = new CValidationResult();

            // Return Validation.
            return vr;
        }

        // Generated from Perform ServiceAction.
        #region Perform ServiceAction

        public virtual CEContentType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContentType().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEContentTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContentType().PerformActionMultiple(AuthUserID, action);
        }
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // These overloads hand null to the data layer as the connection. The overloads below
            // forward a caller-supplied CConnectionTx instead.
            return new CDAContentType().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContentType().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAContentType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAContentType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion // Perform ServiceAction
    }

}
