/*
 * Wraps the CDAStatement data-access calls for CEStatement entities in a service layer. Writes get
 * archiving, logging and transaction handling; reads and actions are passed straight through. Save
 * and Delete each get a transaction from CConnectionTx.GetConnectionTx and do the data-layer write
 * plus any archive record on that same transaction. They then commit, or roll back and rethrow on
 * any exception, and close the transaction in every case. Shorter overloads fill in null for the
 * transaction and false for deepSave and call the fullest overload, so overriding that one changes
 * them all. The class holds no fields, and each call builds a fresh CDAStatement or CSArchive.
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
    #region CSStatementBase
    public class CSStatementBase
    {
        #region Save
        public virtual CEStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEStatement Statement,
            String saveComment)
        {
            return Save(
                AuthUserID,
                appSettings,
                Statement,
                saveComment,
                null, false);
        }
        public virtual CEStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEStatement Statement,
            String saveComment,
            bool deepSave)
        {
            return Save(
                AuthUserID,
                appSettings,
                Statement,
                saveComment,
                null,
                deepSave);
        }
        public virtual CEStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEStatement Statement,
            String saveComment,
            CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, Statement, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Saves first, so the archive is built from the entity the data layer returns rather than
        /// the one passed in. The archive is written on the same cnnTx, so a failure there rolls
        /// back the statement save as well. Commit is reached only when both steps succeed.
        /// </summary>
        public virtual CEStatement Save(
            int AuthUserID,
            CEAppSettings appSettings,
            CEStatement Statement,
            String saveComment,
            CConnectionTx cnnTx,
            bool deepSave)
        {
            // The argument is replaced by what GetConnectionTx returns, and that object is the one
            // committed, rolled back and closed below, even when a caller supplied its own
            // transaction.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                var result = new CDAStatement().Save(AuthUserID, Statement, cnnTx);
                // ShouldArchive is asked of the saved result; when it is false no archive row is
                // written and the save is committed alone.
                if (result.ShouldArchive())
                {
                    // The archive carries the caller's saveComment and the result's TransactionID
                    // after ForceInt(0).
                    CEArchive archive =
                        new CEArchive(result,
                        result.TransactionID.ForceInt(0),
                        saveComment);
                    archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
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
                // Close runs after both Commit and Rollback, so each call ends with the
                // transaction closed whether it returns or throws.
                cnnTx.Close();
            }
        }
        #endregion Save

        #region Delete
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStatement Statement)
        { Delete(AuthUserID, appSettings, Statement, null); }
        /// <summary>
        /// Archives and logs the entity before the data-layer delete, so those steps run while the
        /// row still exists, inside the same transaction. The archive comment here is always the
        /// fixed text Deleted.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStatement Statement, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                if (Statement.ShouldArchive())
                {
                    CEArchive archive =
                        new CEArchive(Statement,
                        Statement.TransactionID.ForceInt(0),
                        "Deleted");
                    archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // LogEntity is called without cnnTx, unlike LogArchives, so it is not handed the
                // transaction that the Rollback below undoes.
                CLibraryUtils.LogEntity(appSettings, Statement, "Deleted\\");
                new Base.Business.Service.CSArchive().LogArchives(AuthUserID, appSettings, Statement, "Deleted\\", true, cnnTx);

                new CDAStatement().Delete(AuthUserID, Statement, cnnTx);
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStatements Statements)
        { Delete(AuthUserID, appSettings, Statements, null); }
        /// <summary>
        /// Archives and logs each entity one by one, then deletes the whole collection in a single
        /// data-layer call. An exception for any item stops the loop before that call and rolls
        /// back archives already written for earlier items. With an empty collection the loop does
        /// nothing and the data-layer Delete still runs once.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStatements Statements, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                foreach (CEStatement Statement in Statements)
                {
                    if (Statement.ShouldArchive())
                    {
                        CEArchive archive =
                            new CEArchive(Statement,
                            Statement.TransactionID.ForceInt(0),
                            "Deleted");
                        archive = new Base.Business.Service.CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, Statement, "Deleted\\");
                    new Base.Business.Service.CSArchive().LogArchives(AuthUserID, appSettings, Statement, "Deleted\\", true, cnnTx);
                }

                new CDAStatement().Delete(AuthUserID, Statements, cnnTx);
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
        public virtual CEStatement GetByPrimaryKey(int AuthUserID,
            int Statement_ID)
        {
            return new CDAStatement().GetByPrimaryKey(AuthUserID,
            Statement_ID);
        }

        public virtual CEStatement GetByPrimaryKey(int AuthUserID,
            int Statement_ID,
            bool Deep_Load)
        {
            return new CDAStatement().GetByPrimaryKey(AuthUserID,
            Statement_ID);
        }
        #endregion GetByPrimaryKey

        #region GetByForeignKey
        public virtual CEStatements GetByForeignKey(int AuthUserID, int ValueMessageID)
        {
            // Passes enColStatement.Undefined, ascending order and 0 for both PageSize and PageNum
            // to the same data-layer method the longer overload uses.
            return new CDAStatement().GetByForeignKey(AuthUserID, ValueMessageID, enColStatement.Undefined, true, 0, 0);
        }

        public virtual CEStatements GetByForeignKey(int AuthUserID, int ValueMessageID, enColStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAStatement().GetByForeignKey(AuthUserID, ValueMessageID, SortColumn, SortAscending, PageSize, PageNum);
        }
        #endregion GetByForeignKey

        #region Get, Search
        /// <summary>
        /// The argument order differs from GetByForeignKey: Keyword and the paging values come
        /// before the sort column and direction, so positional callers must match this order.
        /// </summary>
        public virtual CEStatements GetSearchByForeignKey(int AuthUserID, int ValueMessageID, String Keyword, int PageSize, int PageNum, enColStatement SortColumn, bool SortAscending)
        {
            return new CDAStatement().GetSearchByForeignKey(AuthUserID, ValueMessageID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEStatements GetAll(int AuthUserID)
        {
            return new CDAStatement().GetAll(AuthUserID);
        }

        public virtual CEStatements GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            return new CDAStatement().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEStatements GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAStatement().GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        #endregion Get, Search

        #region Validate
        public virtual CValidationResult Validate(int AuthUserID, CEStatement Statement)
        {
            return new CValidationResult();
        }
        #endregion Validate
        #region ServiceActionMethods
        /// <summary>
        /// The action is handed to CDAStatement as is, with no archiving, logging or commit done at
        /// this level.
        /// </summary>
        public virtual CEStatement PerformActionSingle(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAStatement().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEStatements PerformActionMultiple(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAStatement().PerformActionMultiple(AuthUserID, action);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            // Without a cnnTx argument the custom actions pass null as the transaction to the data
            // layer.
            return new CDAStatement().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAStatement().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action,
            Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new CDAStatement().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,
            CEAppSettings appSettings,
            Welravia.Library.Entities.IServiceAction action,
            Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new CDAStatement().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion ServiceActionMethods
    }

    #endregion CSStatementBase
}
