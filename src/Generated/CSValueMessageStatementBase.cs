/*
 * Service layer over CDAValueMessageStatement for CEValueMessageStatement entities, the records
 * keyed by a pair of ids, ValueMessage_ID and Statement_ID. Writes follow one pattern: obtain a
 * transaction through CConnectionTx.GetConnectionTx and run the data-layer write and any CSArchive
 * work on it. They commit on success, roll back and rethrow on an exception, and close the
 * transaction in finally. Reads, searches and service actions go straight to a new
 * CDAValueMessageStatement with no transaction handling here. Every member is virtual and the
 * short overloads call the longest one, so a subclass that overrides the longest Save or Delete
 * changes its shorter forms too.
 */
#region Using Directives

using System;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;

using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
#endregion

namespace Base.Business.Service.Generated
{
    #region CSValueMessageStatementBase
    public class CSValueMessageStatementBase
    {
        #region Save
        public virtual CEValueMessageStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEValueMessageStatement ValueMessageStatement,
            String saveComment)
        {
            // Passes null for cnnTx and false for deepSave, so this form always gets its
            // transaction from GetConnectionTx(null).
            return Save(
                AuthUserID,
                appSettings,
                ValueMessageStatement,
                saveComment,
                null, false);
        }
        public virtual CEValueMessageStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEValueMessageStatement ValueMessageStatement,
            String saveComment,
            bool deepSave)
        {
            return Save(
                AuthUserID,
                appSettings,
                ValueMessageStatement,
                saveComment,
                null,
                deepSave);
        }
        public virtual CEValueMessageStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEValueMessageStatement ValueMessageStatement,
            String saveComment,
            CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, ValueMessageStatement, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Writes through the data layer, then, if the returned entity asks for it, saves an
        /// archive holding saveComment, all on one transaction. An exception in either step reaches
        /// the catch, and the whole unit is rolled back before the exception is rethrown.
        /// </summary>
        public virtual CEValueMessageStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEValueMessageStatement ValueMessageStatement,
            String saveComment,
            CConnectionTx cnnTx,
            bool deepSave)
        {
            // From here on cnnTx names the object GetConnectionTx returned; that object is
            // committed, rolled back and closed in this method whether or not the caller passed
            // one in.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                var result = new CDAValueMessageStatement().Save(AuthUserID, ValueMessageStatement, cnnTx);
                // The check is made on result, the entity the data layer returned, not on the
                // argument.
                if (result.ShouldArchive())
                {
                    CEArchive archive =
                        new CEArchive(result,
                        result.TransactionID.ForceInt(0),
                        saveComment);
                    archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Commit comes after the archive save, so when ShouldArchive is true a saved row
                // is never committed without its archive.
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
                cnnTx.Close();
            }
        }
        #endregion Save

        #region Delete
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageStatement ValueMessageStatement)
        { Delete(AuthUserID, appSettings, ValueMessageStatement, null); }
        /// <summary>
        /// The entity is archived with the fixed comment Deleted, then written to the entity log
        /// and archive log, and only after that removed through the data layer. All the earlier
        /// steps therefore run while the row still exists.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageStatement ValueMessageStatement, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                if (ValueMessageStatement.ShouldArchive())
                {
                    CEArchive archive =
                        new CEArchive(ValueMessageStatement,
                        ValueMessageStatement.TransactionID.ForceInt(0),
                        "Deleted");
                    archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // LogEntity receives appSettings but no transaction; LogArchives gets AuthUserID,
                // the same Deleted\\ text, true and cnnTx.
                CLibraryUtils.LogEntity(appSettings, ValueMessageStatement, "Deleted\\");
                new Base.Business.Service.CSArchive().LogArchives(AuthUserID, appSettings, ValueMessageStatement, "Deleted\\", true, cnnTx);

                new CDAValueMessageStatement().Delete(AuthUserID, ValueMessageStatement, cnnTx);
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageStatements ValueMessageStatements)
        { Delete(AuthUserID, appSettings, ValueMessageStatements, null); }
        /// <summary>
        /// Per-entity archiving and logging happen inside the loop, but deletion is one call with
        /// the whole collection after the loop. A failure on, say, the third entity rolls back the
        /// first two archives and deletes nothing. An empty collection skips the loop and still
        /// reaches the data-layer Delete.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageStatements ValueMessageStatements, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                foreach (CEValueMessageStatement ValueMessageStatement in ValueMessageStatements)
                {
                    if (ValueMessageStatement.ShouldArchive())
                    {
                        CEArchive archive =
                            new CEArchive(ValueMessageStatement,
                            ValueMessageStatement.TransactionID.ForceInt(0),
                            "Deleted");
                        archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, ValueMessageStatement, "Deleted\\");
                    new Base.Business.Service.CSArchive().LogArchives(AuthUserID, appSettings, ValueMessageStatement, "Deleted\\", true, cnnTx);
                }

                new CDAValueMessageStatement().Delete(AuthUserID, ValueMessageStatements, cnnTx);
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
        #endregion Delete

        #region GetByPrimaryKey
        /// <summary>
        /// Both key parts are required, and the pair together names one row.
        /// </summary>
        public virtual CEValueMessageStatement GetByPrimaryKey(int AuthUserID,
            int ValueMessage_ID,
            int Statement_ID)
        {
            return new CDAValueMessageStatement().GetByPrimaryKey(AuthUserID,
            ValueMessage_ID,
            Statement_ID);
        }

        public virtual CEValueMessageStatement GetByPrimaryKey(int AuthUserID,
            int ValueMessage_ID,
            int Statement_ID,
            bool Deep_Load)
        {
            return new CDAValueMessageStatement().GetByPrimaryKey(AuthUserID,
            ValueMessage_ID,
            Statement_ID);
        }
        #endregion GetByPrimaryKey

        #region GetByForeignKey
        /// <summary>
        /// The two filter ids are passed to the data layer unchanged, together with
        /// enColValueMessageStatement.Undefined, ascending order and 0 for PageSize and PageNum.
        /// </summary>
        public virtual CEValueMessageStatements GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            return new CDAValueMessageStatement().GetByForeignKey(AuthUserID, ValueMessage_ID, Statement_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, enColValueMessageStatement.Undefined, true, 0, 0);
        }

        public virtual CEValueMessageStatements GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessageStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAValueMessageStatement().GetByForeignKey(AuthUserID, ValueMessage_ID, Statement_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
        }
        #endregion GetByForeignKey

        #region Get, Search
        /// <summary>
        /// Unlike GetByForeignKey, Keyword, PageSize and PageNum come before SortColumn and
        /// SortAscending here, so positional callers must follow this order.
        /// </summary>
        public virtual CEValueMessageStatements GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, String Keyword, int PageSize, int PageNum, enColValueMessageStatement SortColumn, bool SortAscending)
        {
            return new CDAValueMessageStatement().GetSearchByForeignKey(AuthUserID, ValueMessage_ID, Statement_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEValueMessageStatements GetAll(int AuthUserID)
        {
            return new CDAValueMessageStatement().GetAll(AuthUserID);
        }

        public virtual CEValueMessageStatements GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            return new CDAValueMessageStatement().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// TopNum is passed through unchanged as the only size limit for this search.
        /// </summary>
        public virtual CEValueMessageStatements GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAValueMessageStatement().GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        #endregion Get, Search

        #region Validate
        public virtual CValidationResult Validate(int AuthUserID, CEValueMessageStatement ValueMessageStatement)
        {
            return new CValidationResult();
        }
        #endregion Validate
        #region ServiceActionMethods
        /// <summary>
        /// Service actions are forwarded with AuthUserID and the action only; nothing here
        /// archives, logs or commits, so any transaction work lies with the data layer.
        /// </summary>
        public virtual CEValueMessageStatement PerformActionSingle(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAValueMessageStatement().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEValueMessageStatements PerformActionMultiple(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAValueMessageStatement().PerformActionMultiple(AuthUserID, action);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            // The overloads without cnnTx pass null. The four-argument ones pass the caller's
            // transaction unchanged, without going through GetConnectionTx.
            return new CDAValueMessageStatement().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAValueMessageStatement().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action,
            Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new CDAValueMessageStatement().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action,
            Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new CDAValueMessageStatement().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion ServiceActionMethods
    }

    #endregion CSValueMessageStatementBase
}
