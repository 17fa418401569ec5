/*
 * Service layer for EditorRationalePlatform records, keyed by a rationale ID and a platform ID,
 * placed in front of the CDAEditorRationalePlatform data-access class. Save and Delete follow one
 * pattern: get a connection from CConnectionTx.GetConnectionTx, run the data-access call and any
 * CSArchive archive and log work on that same object, then commit, roll back on exception, and
 * close in a finally block. Reads and PerformAction methods build a fresh data-access object per
 * call and pass arguments straight through, keeping no state between calls.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;




namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Holds no fields, and every public method is virtual, so a subclass can replace one operation
    /// and inherit the rest.
    /// </summary>
    public class CSEditorRationalePlatformBase
    {


        /// <summary>
        /// Shorter Save overloads fill in null for the connection and false for deepSave as needed,
        /// then forward to the six-argument Save.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorRationalePlatform Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform, string saveComment)
        {

            return Save(AuthUserID, appSettings, EditorRationalePlatform, saveComment, null, false);
        }


        public virtual Base.Business.Entities.CEEditorRationalePlatform Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform, string saveComment, bool deepSave)
        {

            return Save(AuthUserID, appSettings, EditorRationalePlatform, saveComment, null, deepSave);
        }
        public virtual Base.Business.Entities.CEEditorRationalePlatform Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform, string saveComment, CConnectionTx cnnTx)
        {

            return Save(AuthUserID, appSettings, EditorRationalePlatform, saveComment, cnnTx, false);
        }

        /// <summary>
        /// The entity returned by the data layer, not the argument, is archived and returned, so
        /// both reflect whatever the data-access save put in that object.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorRationalePlatform Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The parameter is overwritten with what GetConnectionTx returns, and that returned
            // object is the one this method later commits or rolls back and closes.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                Base.Business.Entities.CEEditorRationalePlatform result = new Base.Data.DataAccess.CDAEditorRationalePlatform().Save(AuthUserID, EditorRationalePlatform, cnnTx);
                // The archive is saved on the same connection and before Commit, so the saved row
                // and its archive entry are committed together, or both are rolled back if either
                // step throws.
                if (result.ShouldArchive())
                {
                    // TransactionID goes through CLibraryUtils.ForceInt before reaching the
                    // CEArchive constructor, and saveComment goes to that constructor, while
                    // CSArchive.Save itself receives an empty string.
                    Base.Business.Entities.CEArchive newArchive = new Base.Business.Entities.CEArchive(result, CLibraryUtils.ForceInt(result.TransactionID), saveComment);
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }
                cnnTx.Commit();


                return result;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs after Commit on success and after Rollback on failure, so the connection is
                // closed on both paths.
                cnnTx.Close();
            }
        }


        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform)
        {
            Delete(AuthUserID, appSettings, EditorRationalePlatform, null);
        }

        /// <summary>
        /// Archiving and logging happen before the data-access delete, while the entity still
        /// exists, and the delete is the last step before Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Unlike Save, the archive is built from the caller's object, since there is no
                // data-layer result yet, and its comment is the literal "Deleted".
                if (EditorRationalePlatform.ShouldArchive())
                {
                    Base.Business.Entities.CEArchive newArchive = new Base.Business.Entities.CEArchive(EditorRationalePlatform, CLibraryUtils.ForceInt(EditorRationalePlatform.TransactionID), "Deleted");
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }
                // Logs the entity under the "Deleted\\" tag, and this call, unlike the others in
                // the block, is given no connection object.
                CLibraryUtils.LogEntity(appSettings, EditorRationalePlatform, "Deleted\\");
                // Archive logging uses the shared connection, so it joins the same transaction as
                // the delete below.
                new CSArchive().LogArchives(AuthUserID, appSettings, EditorRationalePlatform, "Deleted\\", true, cnnTx);



                // If this throws, the catch rolls back the archive save and LogArchives work
                // already done on this connection.
                new Base.Data.DataAccess.CDAEditorRationalePlatform().Delete(AuthUserID, EditorRationalePlatform, cnnTx);
                cnnTx.Commit();

                return;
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatforms EditorRationalePlatforms)
        {
            Delete(AuthUserID, appSettings, EditorRationalePlatforms, null);
        }

        /// <summary>
        /// One transaction covers the whole collection: each item is archived and logged in turn,
        /// then a single data-access call deletes the collection, and one Commit follows. A failure
        /// on any item rolls back archives written for earlier items. An empty collection skips the
        /// loop but still reaches the data-access Delete and Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorRationalePlatforms EditorRationalePlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (Base.Business.Entities.CEEditorRationalePlatform oEditorRationalePlatform in EditorRationalePlatforms)
                {
                    if (oEditorRationalePlatform.ShouldArchive())
                    {
                        Base.Business.Entities.CEArchive newArchive = new Base.Business.Entities.CEArchive(oEditorRationalePlatform, CLibraryUtils.ForceInt(oEditorRationalePlatform.TransactionID), "Deleted");
                        newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, oEditorRationalePlatform, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, oEditorRationalePlatform, "Deleted\\", true, cnnTx);
                }


                // Deletion is batched, with the whole collection sent to the data layer once,
                // after every item has been archived and logged.
                new Base.Data.DataAccess.CDAEditorRationalePlatform().Delete(AuthUserID, EditorRationalePlatforms, cnnTx);
                cnnTx.Commit();

                return;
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

        /// <summary>
        /// Looks up one record by its two-part key, rationale ID then platform ID.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorRationalePlatform GetByPrimaryKey(int AuthUserID, int Rationale_ID, int Platform_ID)
        {

            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetByPrimaryKey(AuthUserID, Rationale_ID, Platform_ID);
        }

        public virtual Base.Business.Entities.CEEditorRationalePlatform GetByPrimaryKey(int AuthUserID, int Rationale_ID, int Platform_ID, bool Deep_Load)
        {

            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetByPrimaryKey(AuthUserID, Rationale_ID, Platform_ID);
        }

        /// <summary>
        /// Passes fixed defaults to the data layer: sort column None, ascending, page size 0 and
        /// page number 0.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID)
        {

            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetByForeignKey(AuthUserID, Rationale_ID, Platform_ID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, Base.Business.Entities.enColEditorRationalePlatform.None, true, 0, 0);
        }

        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, Base.Business.Entities.enColEditorRationalePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {

            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetByForeignKey(AuthUserID, Rationale_ID, Platform_ID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Argument order differs from GetByForeignKey: PageSize and PageNum come before SortColumn
        /// and SortAscending here, so callers switching between the two must reorder.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetSearchByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColEditorRationalePlatform SortColumn, bool SortAscending)
        {

            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetSearchByForeignKey(AuthUserID, Rationale_ID, Platform_ID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetAll(int AuthUserID)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetAll(AuthUserID);
        }

        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual Base.Business.Entities.CEEditorRationalePlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEEditorRationalePlatform EditorRationalePlatform)
        {
            return new CValidationResult();

        }

        public virtual Base.Business.Entities.CEEditorRationalePlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionSingle(AuthUserID, action);
        }

        public virtual Base.Business.Entities.CEEditorRationalePlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionMultiple(AuthUserID, action);
        }
        /// <summary>
        /// The custom variants return base types (CEntityBase, CEntityArrayReturn) rather than the
        /// typed entity, and these overloads hand the data layer a null connection.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// A caller's connection is passed to the data layer as is, and unlike Save and Delete,
        /// nothing here commits, rolls back or closes it, so the caller keeps control of its
        /// lifetime.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAEditorRationalePlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
