/*
 * Service layer for EditorSituationRationale records, keyed by a situation ID and a rationale ID,
 * placed in front of the CDAEditorSituationRationale data-access class. Save and Delete each get a
 * connection from CConnectionTx.GetConnectionTx and run the data-access call together with
 * CSArchive archiving and logging on it, then commit, roll back on exception, and close in
 * finally. Query and PerformAction methods create a new data-access object per call and forward
 * their arguments, with no shared state. Short overloads supply null connections and a false
 * deepSave, then call the fullest overload.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;




namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Stateless, and every public method is virtual, so individual operations can be overridden by
    /// a subclass without touching the others.
    /// </summary>
    public class CSEditorSituationRationaleBase
    {


        /// <summary>
        /// Convenience Save overloads forward to the six-argument version, using null where no
        /// connection is given and false where no deepSave is given.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationale Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale, string saveComment)
        {

            return Save(AuthUserID, appSettings, EditorSituationRationale, saveComment, null, false);
        }


        public virtual Base.Business.Entities.CEEditorSituationRationale Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale, string saveComment, bool deepSave)
        {

            return Save(AuthUserID, appSettings, EditorSituationRationale, saveComment, null, deepSave);
        }
        public virtual Base.Business.Entities.CEEditorSituationRationale Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale, string saveComment, CConnectionTx cnnTx)
        {

            return Save(AuthUserID, appSettings, EditorSituationRationale, saveComment, cnnTx, false);
        }

        /// <summary>
        /// What gets archived and returned is the object handed back by the data-access Save, so it
        /// carries whatever that save set on it.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationale Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The incoming value, often null from the overloads, is replaced by GetConnectionTx's
            // result, and that result is what gets committed or rolled back and closed below.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                Base.Business.Entities.CEEditorSituationRationale result = new Base.Data.DataAccess.CDAEditorSituationRationale().Save(AuthUserID, EditorSituationRationale, cnnTx);
                // Archiving sits inside the try and before Commit, on the same connection, so the
                // record and its archive entry succeed or roll back as one unit.
                if (result.ShouldArchive())
                {
                    // The archive constructor gets the entity, its TransactionID forced to int by
                    // CLibraryUtils.ForceInt, and saveComment, while CSArchive.Save gets an empty
                    // comment string.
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
                // Closing happens in finally, after either Commit or Rollback, so no path leaves
                // the connection open here.
                cnnTx.Close();
            }
        }


        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale)
        {
            Delete(AuthUserID, appSettings, EditorSituationRationale, null);
        }

        /// <summary>
        /// Order matters: archive and logs are written from the entity first, and only then is it
        /// deleted, all before a single Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // With no data-layer result to use, the caller's own object is archived, with the
                // fixed comment "Deleted".
                if (EditorSituationRationale.ShouldArchive())
                {
                    Base.Business.Entities.CEArchive newArchive = new Base.Business.Entities.CEArchive(EditorSituationRationale, CLibraryUtils.ForceInt(EditorSituationRationale.TransactionID), "Deleted");
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }
                // Logs under the "Deleted\\" tag, and this is the only call in the block not given
                // the connection object.
                CLibraryUtils.LogEntity(appSettings, EditorSituationRationale, "Deleted\\");
                // Uses the same connection as the delete below, so its work is part of that
                // transaction.
                new CSArchive().LogArchives(AuthUserID, appSettings, EditorSituationRationale, "Deleted\\", true, cnnTx);



                // An exception here triggers Rollback, which covers the archive and archive-log
                // work done earlier on this connection.
                new Base.Data.DataAccess.CDAEditorSituationRationale().Delete(AuthUserID, EditorSituationRationale, cnnTx);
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationales EditorSituationRationales)
        {
            Delete(AuthUserID, appSettings, EditorSituationRationales, null);
        }

        /// <summary>
        /// The whole collection is handled under one connection: per-item archive and logging in
        /// the loop, then one batched data-access delete and one Commit. If any item fails,
        /// archives for items already processed are rolled back too. With an empty collection the
        /// loop does nothing, and the batch delete and Commit still run.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorSituationRationales EditorSituationRationales, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (Base.Business.Entities.CEEditorSituationRationale oEditorSituationRationale in EditorSituationRationales)
                {
                    if (oEditorSituationRationale.ShouldArchive())
                    {
                        Base.Business.Entities.CEArchive newArchive = new Base.Business.Entities.CEArchive(oEditorSituationRationale, CLibraryUtils.ForceInt(oEditorSituationRationale.TransactionID), "Deleted");
                        newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, oEditorSituationRationale, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, oEditorSituationRationale, "Deleted\\", true, cnnTx);
                }


                // Every item has been archived and logged by this point, and the collection is
                // deleted in a single data-access call.
                new Base.Data.DataAccess.CDAEditorSituationRationale().Delete(AuthUserID, EditorSituationRationales, cnnTx);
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
        /// The key order is situation ID first, then rationale ID.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationale GetByPrimaryKey(int AuthUserID, int Situation_ID, int Rationale_ID)
        {

            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetByPrimaryKey(AuthUserID, Situation_ID, Rationale_ID);
        }

        public virtual Base.Business.Entities.CEEditorSituationRationale GetByPrimaryKey(int AuthUserID, int Situation_ID, int Rationale_ID, bool Deep_Load)
        {

            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetByPrimaryKey(AuthUserID, Situation_ID, Rationale_ID);
        }

        /// <summary>
        /// Uses defaults of sort column None, ascending, page size 0 and page number 0 when calling
        /// the data layer's ten-argument GetByForeignKey.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationales GetByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID)
        {

            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetByForeignKey(AuthUserID, Situation_ID, Rationale_ID, FilterClassificationID, FilterScenarioGroupID, FilterPlatformID, Base.Business.Entities.enColEditorSituationRationale.None, true, 0, 0);
        }

        public virtual Base.Business.Entities.CEEditorSituationRationales GetByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, Base.Business.Entities.enColEditorSituationRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
        {

            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetByForeignKey(AuthUserID, Situation_ID, Rationale_ID, FilterClassificationID, FilterScenarioGroupID, FilterPlatformID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Parameter order is not the same as GetByForeignKey: PageSize and PageNum precede
        /// SortColumn and SortAscending here.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationales GetSearchByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColEditorSituationRationale SortColumn, bool SortAscending)
        {

            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetSearchByForeignKey(AuthUserID, Situation_ID, Rationale_ID, FilterClassificationID, FilterScenarioGroupID, FilterPlatformID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
        public virtual Base.Business.Entities.CEEditorSituationRationales GetAll(int AuthUserID)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetAll(AuthUserID);
        }

        public virtual Base.Business.Entities.CEEditorSituationRationales GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// TopNum is forwarded unchanged, and the data layer applies it.
        /// </summary>
        public virtual Base.Business.Entities.CEEditorSituationRationales GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEEditorSituationRationale EditorSituationRationale)
        {
            return new CValidationResult();

        }

        public virtual Base.Business.Entities.CEEditorSituationRationale PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionSingle(AuthUserID, action);
        }

        public virtual Base.Business.Entities.CEEditorSituationRationales PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionMultiple(AuthUserID, action);
        }
        /// <summary>
        /// These custom-action overloads return base types and pass a null connection to the data
        /// layer.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// The caller's connection goes to the data layer untouched, and these methods never
        /// commit, roll back or close it, so that remains the caller's job.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAEditorSituationRationale().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
