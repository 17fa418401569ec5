/*
 * Service layer for Content entities: it wraps the CDAContent data-access class, adds archive
 * records and delete logs around writes, and runs each write inside one CConnectionTx that it
 * commits, rolls back and closes. The Save and Delete overloads funnel into the versions taking a
 * CConnectionTx. Those versions pass the same wrapper to CDAContent, CSArchive and the archive
 * logging, so that database work shares one transaction. Reads and service actions go straight to
 * a fresh CDAContent. Every method is virtual, so a derived service can override single steps.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Utils;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Each method builds new CDAContent and CSArchive instances per call, so the class keeps no
    /// state between calls.
    /// </summary>
    public class CSContentBase
    {
        /// <summary>
        /// The shorter overloads fill in null for the connection and false for deepSave, then
        /// delegate to the full Save.
        /// </summary>
        public virtual CEContent Save(int AuthUserID, CEAppSettings appSettings, CEContent Content, string saveComment)
            => Save(AuthUserID, appSettings, Content, saveComment, null, false);

        public virtual CEContent Save(int AuthUserID, CEAppSettings appSettings, CEContent Content, string saveComment, bool deepSave)
            => Save(AuthUserID, appSettings, Content, saveComment, null, deepSave);

        public virtual CEContent Save(int AuthUserID, CEAppSettings appSettings, CEContent Content, string saveComment, CConnectionTx cnnTx)
            => Save(AuthUserID, appSettings, Content, saveComment, cnnTx, false);

        public virtual CEContent Save(int AuthUserID, CEAppSettings appSettings, CEContent Content, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The returned wrapper replaces the parameter. Every step below, including Commit,
            // Rollback and Close, uses it, so the entity save and its archive row commit or roll
            // back together.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {

                // The entity returned by the data layer, not the input, is archived and returned.
                // Values set during the save, such as TransactionID, are therefore the ones
                // recorded.
                CEContent SavedContent = new CDAContent().Save(AuthUserID, Content, cnnTx);

                // Save Archives.
                if (SavedContent.ShouldArchive())
                {
                    // TransactionID goes through ForceInt with 0 as the default argument.
                    // saveComment becomes the archive's comment, while the empty string passed to
                    // CSArchive.Save is that call's own comment.
                    var temp = new CEArchive(SavedContent, CLibraryUtils.ForceInt(SavedContent.TransactionID, 0), saveComment);

                    // Save Archive.
                    temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                }

                // Commit transacted database operation (if applicable).
                cnnTx.Commit();

                // Return object.
                return SavedContent;
            }
            catch (Exception ex)
            {
                // A failure in either the entity save or the archive save undoes the whole unit
                // before the exception reaches the caller.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs after both the commit path and the rollback path, so the wrapper is closed
                // however the method exits.
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContent Content)
            => Delete(AuthUserID, appSettings, Content, null);

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContent Content, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Save Archives.
                if (Content.ShouldArchive())
                {
                    // Deletions are archived with the fixed comment "Deleted" rather than a
                    // caller-supplied one.
                    var temp = new CEArchive(Content, CLibraryUtils.ForceInt(Content.TransactionID, 0), "Deleted");
                    temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                }

                // Log the entity before delete.
                CLibraryUtils.LogEntity(appSettings, Content, @"Deleted\");

                // Log the archive before delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, Content, @"Deleted\", true, cnnTx);

                // Delete.
                new CDAContent().Delete(AuthUserID, Content, cnnTx);

                // Commit happens only after the delete. A failure in any earlier database step is
                // therefore rolled back together with the delete.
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContents Contents)
            => Delete(AuthUserID, appSettings, Contents, null);

        /// <summary>
        /// Archives and logs each entity in turn, then removes the whole collection with a single
        /// CDAContent.Delete call under the same transaction. With an empty collection the loop
        /// does nothing and the empty collection is still passed to the data layer.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContents Contents, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Save Archives and Log Files.
                foreach (CEContent Content in Contents)
                {
                    // The check is made per item, so in a mixed collection only the entities whose
                    // ShouldArchive returns true get an archive row.
                    if (Content.ShouldArchive())
                    {
                        var temp = new CEArchive(Content, CLibraryUtils.ForceInt(Content.TransactionID, 0), "Deleted");
                        temp = new CSArchive().Save(AuthUserID, temp, "", cnnTx);
                    }

                    // Log the entity before delete.
                    CLibraryUtils.LogEntity(appSettings, Content, @"Deleted\");

                    // Log the archive before delete.
                    new CSArchive().LogArchives(AuthUserID, appSettings, Content, @"Deleted\", true, cnnTx);
                }

                // Delete.
                new CDAContent().Delete(AuthUserID, Contents, cnnTx);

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
        public virtual CEContent GetByPrimaryKey(int AuthUserID, int Content_ID)
        {
            return new CDAContent().GetByPrimaryKey(AuthUserID, Content_ID);
        }
        public virtual CEContent GetByPrimaryKey(int AuthUserID, int Content_ID, bool Deep_Load)
        {
            // DEPRECATED
            return new CDAContent().GetByPrimaryKey(AuthUserID, Content_ID);
        }

        // Generated from Get By Foreign Keys
        public virtual CEContents GetByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID)
        {
            // This unpaged overload passes Unspecified sort, ascending order and 0 for both page
            // size and page number to the paginated data-layer call.
            return new CDAContent().GetByForeignKey(
                AuthUserID, ContentType_ID, EditorGroup_ID, Parent_Content_ID, Statement_ID, enColContent.Unspecified, true, 0, 0);
        }

        // Generated from Get By Foreign Keys and Paginated.
        public virtual CEContents GetByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, enColContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAContent().GetByForeignKey(
                AuthUserID, ContentType_ID, EditorGroup_ID, Parent_Content_ID, Statement_ID, SortColumn, SortAscending, PageSize, PageNum);
        }

        // Generated from Get By Search.
        public virtual CEContents GetSearchByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, string Keyword, int PageSize, int PageNum, enColContent SortColumn, bool SortAscending)
        {
            // Paging arguments come before sorting arguments here, the reverse of the paginated
            // GetByForeignKey.
            return new CDAContent().GetSearchByForeignKey(AuthUserID, ContentType_ID, EditorGroup_ID, Parent_Content_ID, Statement_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        // Generated from Get All.
        public virtual CEContents GetAll(int AuthUserID)
        {
            return new CDAContent().GetAll(AuthUserID);
        }

        public virtual CEContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAContent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAContent().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        // Generated from Validate.
        public virtual CValidationResult Validate(int AuthUserID, CEContent Content)
        {
            // Instantiate a new empty Validation.
            CValidationResult vr = new CValidationResult();

            // Return Validation.
            return vr;
        }

        // Generated from Perform ServiceAction.
        #region Perform ServiceAction

        public virtual CEContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContent().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEContents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContent().PerformActionMultiple(AuthUserID, action);
        }
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passes null as the connection. The overloads taking a CConnectionTx forward the
            // caller's wrapper instead.
            return new CDAContent().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAContent().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAContent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAContent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion // Perform ServiceAction
    }

}
