/*
 * Saves, deletes, reads and runs actions on user classification component settings, which are
 * keyed by three ids and a Name string. Every method makes a new
 * CDAUserClassificationComponentSetting and forwards to it. Writes go through a full Save or
 * Delete overload that gets a connection via CConnectionTx.GetConnectionTx and writes the row,
 * plus an archive record when ShouldArchive is true, on that connection. It then commits, or rolls
 * back and rethrows, and closes in a finally. Reads and action calls pass through without opening
 * a transaction here.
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
    /// Carries no fields; all members are virtual, so overriding the six-argument Save or either
    /// four-argument Delete alters every path that funnels into them.
    /// </summary>
    public class CSUserClassificationComponentSettingBase 
    {
        /// <summary>
        /// Leaves cnnTx null and deepSave false; the full overload below does all the work.
        /// </summary>
        public virtual CEUserClassificationComponentSetting Save(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting, string saveComment)
        {
            return Save(AuthUserID, appSettings, UserClassificationComponentSetting, saveComment, null, false);
        }
        
        public virtual CEUserClassificationComponentSetting Save(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, UserClassificationComponentSetting, saveComment, null, deepSave);
        }
        
        public virtual CEUserClassificationComponentSetting Save(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, UserClassificationComponentSetting, saveComment, cnnTx, false);
        }
        
        public virtual CEUserClassificationComponentSetting Save(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // GetConnectionTx receives the caller's cnnTx, which is null when a shorter overload
            // was used, and its result is reassigned to the parameter so the rest of the method
            // uses it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                var dataService = new CDAUserClassificationComponentSetting();
                // The saved object returned by the data service, not the input, is what gets
                // archived and returned, so callers should use the return value.
                var newUserClassificationComponentSetting = dataService.Save(AuthUserID, UserClassificationComponentSetting, cnnTx);
                
                // When ShouldArchive is false, no archive record is written and the save goes
                // straight to commit.
                if (newUserClassificationComponentSetting.ShouldArchive())
                {
                    // Worked case: with saveComment "edited" and a TransactionID that ForceInt
                    // turns into 42, the archive is built as new CEArchive(entity, 42, "edited")
                    // and saved on cnnTx with an empty string as the save comment.
                    CEArchive Archive = new CEArchive(newUserClassificationComponentSetting, (int) CLibraryUtils.ForceInt(newUserClassificationComponentSetting.TransactionID, 0), saveComment);
                    CSArchive archiveService = new CSArchive();
                    Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                }

                // Commit only comes after both the row and its archive have been written, so they
                // are committed together.
                cnnTx.Commit();
                return newUserClassificationComponentSetting;
            }
            catch (Exception e)
            {
                // Any failure from the data save, the archive save or the commit itself lands
                // here; the transaction is rolled back and the same exception is thrown on.
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                // Close runs on success and failure alike.
                cnnTx.Close();   
            }
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting)
        {
            Delete(AuthUserID, appSettings, UserClassificationComponentSetting, null);
        }
        
        /// <summary>
        /// Writes the archive with the fixed comment "Deleted" and the two log entries before the
        /// row is removed, so they are built from the entity as passed in; a failure in any step
        /// rolls back the delete too.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSetting UserClassificationComponentSetting, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {                
                if (UserClassificationComponentSetting.ShouldArchive())
                {
                    CEArchive Archive = new CEArchive(UserClassificationComponentSetting, CLibraryUtils.ForceInt(UserClassificationComponentSetting.TransactionID, 0), "Deleted"); // Deletion
                    CSArchive archiveService = new CSArchive();
                    Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                }
                CLibraryUtils.LogEntity(appSettings, UserClassificationComponentSetting, @"Deleted\");

                CSArchive csArchive = new CSArchive();
                // LogArchives gets cnnTx and the flag true, so its work shares this transaction;
                // LogEntity above is called without a connection.
                csArchive.LogArchives(AuthUserID, appSettings, UserClassificationComponentSetting, @"Deleted\", true, cnnTx);
                var dataService = new CDAUserClassificationComponentSetting();
                // The row is deleted last, using the same cnnTx as the archive save.
                dataService.Delete(AuthUserID, UserClassificationComponentSetting, cnnTx);
                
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
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSettings UserClassificationComponentSettings)
        {
            Delete(AuthUserID, appSettings, UserClassificationComponentSettings, null);
        }
        
        /// <summary>
        /// The loop archives and logs items one by one, then a single data-service Delete removes
        /// the whole collection under one commit. If the third of five items fails to archive, the
        /// catch rolls back the first two archives and nothing is deleted.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserClassificationComponentSettings UserClassificationComponentSettings, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {  
                foreach (CEUserClassificationComponentSetting UserClassificationComponentSetting in UserClassificationComponentSettings)
                {
                    if (UserClassificationComponentSetting.ShouldArchive())
                    {
                        CEArchive Archive = new CEArchive(UserClassificationComponentSetting, CLibraryUtils.ForceInt(UserClassificationComponentSetting.TransactionID, 0), "Deleted"); // Deletion
                        CSArchive archiveService = new CSArchive();
                        Archive = archiveService.Save(AuthUserID, Archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, UserClassificationComponentSetting, @"Deleted\");

                    CSArchive csArchive = new CSArchive();
                    csArchive.LogArchives(AuthUserID, appSettings, UserClassificationComponentSetting, @"Deleted\", true, cnnTx);
                }
                
                var dataService = new CDAUserClassificationComponentSetting();
                // An empty collection still reaches this Delete call and the commit.
                dataService.Delete(AuthUserID, UserClassificationComponentSettings, cnnTx);
                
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
        /// The key has four parts, three ids plus the Name string, all forwarded in the same order
        /// to the data service; whatever it returns, found or not, is passed back unchanged.
        /// </summary>
        public virtual CEUserClassificationComponentSetting GetByPrimaryKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, string Name)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            var UserClassificationComponentSetting = dataService.GetByPrimaryKey(AuthUserID, User_ID, Classification_ID, Component_ID, Name);
            

            return UserClassificationComponentSetting;
        }
        
        
        public virtual CEUserClassificationComponentSetting GetByPrimaryKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, string Name, bool Deep_Load)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            var UserClassificationComponentSetting = dataService.GetByPrimaryKey(AuthUserID, User_ID, Classification_ID, Component_ID, Name);
                        
            return UserClassificationComponentSetting;
        }
        
        
        /// <summary>
        /// Filters by the three id parts without Name; passes
        /// enColUserClassificationComponentSetting.None, ascending order, and zero for page size
        /// and page number.
        /// </summary>
        public virtual CEUserClassificationComponentSettings GetByForeignKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetByForeignKey(AuthUserID, User_ID, Classification_ID, Component_ID, enColUserClassificationComponentSetting.None, true, 0, 0);
        }

        public virtual CEUserClassificationComponentSettings GetByForeignKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, enColUserClassificationComponentSetting SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetByForeignKey(AuthUserID, User_ID, Classification_ID, Component_ID, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        /// <summary>
        /// Keyword, PageSize and PageNum precede SortColumn and SortAscending here, the reverse of
        /// GetByForeignKey's order, so positional callers must not mix the two up.
        /// </summary>
        public virtual CEUserClassificationComponentSettings GetSearchByForeignKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColUserClassificationComponentSetting SortColumn, bool SortAscending)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetSearchByForeignKey(AuthUserID, User_ID, Classification_ID, Component_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEUserClassificationComponentSettings GetAll(int AuthUserID)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetAll(AuthUserID);
        }

        public virtual CEUserClassificationComponentSettings GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// TopNum is forwarded as the only size argument; no paging is applied in this layer.
        /// </summary>
        public virtual CEUserClassificationComponentSettings GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, CEUserClassificationComponentSetting UserClassificationComponentSetting)
        {
            CValidationResult vr = new CValidationResult();

            return vr;
        }
        
        /// <summary>
        /// Forwards the IServiceAction to the data service with no transaction handling here.
        /// </summary>
        public virtual CEUserClassificationComponentSetting PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionSingle(AuthUserID, action);
        }
        
        public virtual CEUserClassificationComponentSettings PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionMultiple(AuthUserID, action);
        }
        
        /// <summary>
        /// These overloads call the custom action with a null connection argument.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionSingleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        
        /// <summary>
        /// The caller's cnnTx is passed through untouched; nothing here commits, rolls back or
        /// closes it, so the caller must finish it.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            var dataService = new CDAUserClassificationComponentSetting();
            return dataService.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
