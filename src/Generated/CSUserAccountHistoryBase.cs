/*
 * Saves, deletes, reads and runs actions on user account history records by creating a fresh
 * CDAUserAccountHistory in each method and forwarding to it. Save and Delete overloads funnel into
 * a version taking a CConnectionTx, which gets a connection through CConnectionTx.GetConnectionTx
 * and does the data write plus any archive record on that same connection. That version then
 * commits, or rolls back and rethrows on an exception, and closes the connection in every case.
 * Archive records are written only when the entity's ShouldArchive returns true. Read and action
 * methods open no transaction here.
 */
using System;
using System.Data.SqlClient;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Custom;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Custom;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Holds no fields; every member is virtual, so a subclass can override a single operation
    /// while the other overloads still route through it.
    /// </summary>
    public class CSUserAccountHistoryBase 
    {
        /// <summary>
        /// The three shorter Save overloads fill in null for cnnTx and false for deepSave where
        /// omitted, then call the full overload, so overriding that one changes every save path.
        /// </summary>
        public virtual CEUserAccountHistory Save(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory, string saveComment)
        {
            return Save(AuthUserID, appSettings, UserAccountHistory, saveComment, null, false);
        }
        
        public virtual CEUserAccountHistory Save(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, UserAccountHistory, saveComment, null, deepSave);
        }
        
        public virtual CEUserAccountHistory Save(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, UserAccountHistory, saveComment, cnnTx, false);
        }
        
        public virtual CEUserAccountHistory Save(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Whatever GetConnectionTx returns is what the commit, rollback and close below act
            // on; a null cnnTx from the short overloads is handed to it as-is.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                var dataService = new CDAUserAccountHistory();
                // The archive below is built from the object returned here, not from the argument,
                // so it reflects what the data layer gave back after the write.
                var newUserAccountHistory = dataService.Save(AuthUserID, UserAccountHistory, cnnTx);
                
                if (newUserAccountHistory.ShouldArchive())
                {
                    // TransactionID goes through CLibraryUtils.ForceInt with 0 as the second
                    // argument, and saveComment becomes the archive's comment; the archive save
                    // uses cnnTx, so it is part of the same commit or rollback as the row.
                    CEArchive Archive = new CEArchive(newUserAccountHistory, (int) CLibraryUtils.ForceInt(newUserAccountHistory.TransactionID, 0), saveComment);
                    CSArchive archiveService = new CSArchive();
                    Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                }

                // Commit is called here, and Close in the finally, whether cnnTx came from the
                // caller or not.
                cnnTx.Commit();
                return newUserAccountHistory;
            }
            catch (Exception e)
            {
                cnnTx.Rollback();
                // Rollback runs before the exception is rethrown, so a failed save leaves neither
                // the row nor its archive record committed.
                throw e;
            }
            finally
            {
                cnnTx.Close();   
            }
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory)
        {
            Delete(AuthUserID, appSettings, UserAccountHistory, null);
        }
        
        /// <summary>
        /// The archive record and logs are written before the row is deleted, from the entity as
        /// passed in; every call that takes cnnTx shares one commit or rollback.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistory UserAccountHistory, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {                
                if (UserAccountHistory.ShouldArchive())
                {
                    // The archive comment here is the fixed text "Deleted" rather than a
                    // caller-supplied one.
                    CEArchive Archive = new CEArchive(UserAccountHistory, CLibraryUtils.ForceInt(UserAccountHistory.TransactionID, 0), "Deleted"); // Deletion
                    CSArchive archiveService = new CSArchive();
                    Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                }
                // LogEntity takes appSettings but no cnnTx, while LogArchives below receives cnnTx
                // and true as its last argument; both get the entity and the verbatim string
                // @"Deleted\", which keeps its trailing backslash.
                CLibraryUtils.LogEntity(appSettings, UserAccountHistory, @"Deleted\");

                CSArchive csArchive = new CSArchive();
                csArchive.LogArchives(AuthUserID, appSettings, UserAccountHistory, @"Deleted\", true, cnnTx);
                var dataService = new CDAUserAccountHistory();
                dataService.Delete(AuthUserID, UserAccountHistory, cnnTx);
                
                cnnTx.Commit();
            }
            catch (Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();   
            }
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistorys UserAccountHistorys)
        {
            Delete(AuthUserID, appSettings, UserAccountHistorys, null);
        }
        
        /// <summary>
        /// Archives and logs each item of the collection in turn, then removes them all with one
        /// data-service Delete call and a single commit; an empty collection skips the loop but
        /// still reaches Delete and Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserAccountHistorys UserAccountHistorys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {  
                foreach (CEUserAccountHistory UserAccountHistory in UserAccountHistorys)
                {
                    if (UserAccountHistory.ShouldArchive())
                    {
                        CEArchive Archive = new CEArchive(UserAccountHistory, CLibraryUtils.ForceInt(UserAccountHistory.TransactionID, 0), "Deleted"); // Deletion
                        CSArchive archiveService = new CSArchive();
                        Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, UserAccountHistory, @"Deleted\");

                    CSArchive csArchive = new CSArchive();
                    csArchive.LogArchives(AuthUserID, appSettings, UserAccountHistory, @"Deleted\", true, cnnTx);
                }
                
                var dataService = new CDAUserAccountHistory();
                // If any item's archiving or logging throws, this call is never reached and the
                // catch rolls back the whole batch, so no item in it is deleted.
                dataService.Delete(AuthUserID, UserAccountHistorys, cnnTx);
                
                cnnTx.Commit();
            }
            catch(Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();   
            }
        }
        
        /// <summary>
        /// Returns whatever the data service finds for User_ID; any not-found result is passed back
        /// unchanged.
        /// </summary>
        public virtual CEUserAccountHistory GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            var dataService = new CDAUserAccountHistory();
            var UserAccountHistory = dataService.GetByPrimaryKey(AuthUserID, User_ID);
            

            return UserAccountHistory;
        }
        
        
        public virtual CEUserAccountHistory GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            var dataService = new CDAUserAccountHistory();
            var UserAccountHistory = dataService.GetByPrimaryKey(AuthUserID, User_ID);
                        
            return UserAccountHistory;
        }
        
        
        public virtual CEUserAccountHistorys GetByForeignKey(int AuthUserID, int User_ID)
        {
            var dataService = new CDAUserAccountHistory();
            // Passes enColUserAccountHistory.None, ascending order, and zero for both page size
            // and page number.
            return dataService.GetByForeignKey(AuthUserID, User_ID, enColUserAccountHistory.None, true, 0, 0);
        }

        public virtual CEUserAccountHistorys GetByForeignKey(int AuthUserID, int User_ID, enColUserAccountHistory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.GetByForeignKey(AuthUserID, User_ID, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        /// <summary>
        /// Argument order differs from GetByForeignKey: here PageSize and PageNum come before
        /// SortColumn and SortAscending, and the data call keeps this order.
        /// </summary>
        public virtual CEUserAccountHistorys GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserAccountHistory SortColumn, bool SortAscending)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.GetSearchByForeignKey(AuthUserID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEUserAccountHistorys GetAll(int AuthUserID)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.GetAll(AuthUserID);
        }

        public virtual CEUserAccountHistorys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEUserAccountHistorys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, CEUserAccountHistory UserAccountHistory)
        {
            CValidationResult vr = new CValidationResult();

            return vr;
        }
        
        /// <summary>
        /// The action methods forward the IServiceAction to the data service and return its entity
        /// or collection; no transaction is opened here.
        /// </summary>
        public virtual CEUserAccountHistory PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionSingle(AuthUserID, action);
        }
        
        public virtual CEUserAccountHistorys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionMultiple(AuthUserID, action);
        }
        
        /// <summary>
        /// Without a cnnTx argument the custom action is called with null for the connection, and
        /// the result is typed only as CEntityBase.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionSingleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        
        /// <summary>
        /// Passes the caller's cnnTx unchanged to the data service; unlike Save and Delete, no
        /// commit, rollback or close happens in this method, so the caller still owns the
        /// transaction.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            var dataService = new CDAUserAccountHistory();
            return dataService.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
