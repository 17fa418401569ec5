/*
 * Provides the service layer for value-message/platform records, which are identified by two keys
 * together: a value message ID and a platform ID. Save and the two Delete forms get a transaction
 * from CConnectionTx.GetConnectionTx and run the CDAValueMessagePlatform write on it, together
 * with its archive and log steps. They commit once every step has succeeded, roll back and rethrow
 * on any exception, and close the transaction in finally. Lookups, searches and service actions
 * create a new data-access object for each call and return its result unchanged. All members are
 * virtual, so a derived service can change any step.
 */
using System;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using System.Web;

namespace Base.Business.Service.Generated
{
    public class CSValueMessagePlatformBase
    {
        /// <summary>
        /// This overload and the next two fill in a null connection and false for deepSave where
        /// omitted, so the six-argument Save holds all the logic.
        /// </summary>
        public virtual CEValueMessagePlatform Save(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform, string saveComment)
        {
            return Save(AuthUserID, appSettings, ValueMessagePlatform, saveComment, (CConnectionTx)null, false);
        }
        public virtual CEValueMessagePlatform Save(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, ValueMessagePlatform, saveComment, (CConnectionTx)null, deepSave);
        }
        public virtual CEValueMessagePlatform Save(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, ValueMessagePlatform, saveComment, cnnTx, false);
        }
        /// <summary>
        /// The order is: persist, then archive if ShouldArchive holds, then commit, all on one
        /// transaction. If archiving throws, the save is rolled back too.
        /// </summary>
        public virtual CEValueMessagePlatform Save(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAValueMessagePlatform da = new CDAValueMessagePlatform();
				// The data layer returns a separate entity instance, and both the archive and the
				// caller use that one.
				CEValueMessagePlatform newValueMessagePlatform = da.Save(AuthUserID, ValueMessagePlatform, cnnTx);
                
                if (newValueMessagePlatform.ShouldArchive())
                {
                    // saveComment is attached to the archive record; the archive save itself is
                    // passed an empty comment.
                    CEArchive archive = new CEArchive(newValueMessagePlatform, CLibraryUtils.ForceInt(newValueMessagePlatform.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }


                
                // Commit Transaction
                cnnTx.Commit();

                return newValueMessagePlatform;
            }
            catch (Exception ex)
            {
                // Reached for failures from the save, the archive or the commit, so none of them
                // persists partially.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Closes the transaction on both paths, including one passed in by the caller, so
                // a caller cannot keep using it after this method returns.
                cnnTx.Close();
            }
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform)
        {
            this.Delete(AuthUserID, appSettings, ValueMessagePlatform, null);
        }
        /// <summary>
        /// Archives and logs the record before removing it, because both steps need the record as
        /// it still stands. The archive is tagged "Deleted", and all three steps share one
        /// transaction.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatform ValueMessagePlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                if (ValueMessagePlatform.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(ValueMessagePlatform, CLibraryUtils.ForceInt(ValueMessagePlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Logs the entity under the "Deleted\" path, and LogArchives also receives true
                // and the current transaction, so its work commits or rolls back with the delete.
                CLibraryUtils.LogEntity(appSettings, ValueMessagePlatform, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessagePlatform, @"Deleted\", true, cnnTx);

				CDAValueMessagePlatform da = new CDAValueMessagePlatform();
				// The delete goes last; if it fails, the archive written above on this same
				// transaction is rolled back.
				da.Delete(AuthUserID, ValueMessagePlatform, cnnTx);


                
                // Commit Transaction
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
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatforms ValueMessagePlatforms)
        {
            this.Delete(AuthUserID, appSettings, ValueMessagePlatforms, null);
        }
        /// <summary>
        /// Bulk form: the per-record archive and log steps run in a loop, followed by one
        /// data-access delete for the whole collection, all committed together.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessagePlatforms ValueMessagePlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                

                // An empty collection skips the loop, but the data-access delete and the commit
                // are still reached.
                foreach ( CEValueMessagePlatform ValueMessagePlatform in ValueMessagePlatforms)
                {
                    if (ValueMessagePlatform.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(ValueMessagePlatform, CLibraryUtils.ForceInt(ValueMessagePlatform.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, ValueMessagePlatform, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessagePlatform, @"Deleted\", true, cnnTx);
                }

                CDAValueMessagePlatform da = new CDAValueMessagePlatform();
                // Removes every record in one call after all of them are archived; an exception
                // here rolls back every archive from the loop.
                da.Delete(AuthUserID, ValueMessagePlatforms, cnnTx);


                
                // Commit Transaction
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
        
        /// <summary>
        /// The two IDs form the composite key, so both are needed to pick out one record.
        /// </summary>
        public virtual CEValueMessagePlatform GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Platform_ID)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetByPrimaryKey(AuthUserID, ValueMessage_ID, Platform_ID);
        }

        /// <summary>
        /// Deep_Load is accepted but not passed on, so this returns the same as the three-key
        /// overload.
        /// </summary>
        public virtual CEValueMessagePlatform GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, bool Deep_Load)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetByPrimaryKey(AuthUserID, ValueMessage_ID, Platform_ID);
        }
        
        /// <summary>
        /// Takes the two key IDs plus two filter IDs and calls the paged overload with
        /// enColValueMessagePlatform.NoColumn, ascending order, page size 0 and page number 0.
        /// </summary>
        public virtual CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetByForeignKey(AuthUserID, ValueMessage_ID, Platform_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, enColValueMessagePlatform.NoColumn, true, 0, 0);
        }
        
        public virtual CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessagePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetByForeignKey(AuthUserID, ValueMessage_ID, Platform_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Combines the same four filters with a keyword search, paging and sorting. Note the
        /// argument order: paging comes before sorting here, unlike GetByForeignKey.
        /// </summary>
        public virtual CEValueMessagePlatforms GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessagePlatform SortColumn, bool SortAscending)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetSearchByForeignKey(AuthUserID, ValueMessage_ID, Platform_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEValueMessagePlatforms GetAll(int AuthUserID)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetAll(AuthUserID);
        }
        
        public virtual CEValueMessagePlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// TopNum is passed as-is to the data layer, which decides how it limits the results.
        /// </summary>
        public virtual CEValueMessagePlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
            return da.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		/// <summary>
		/// Always reports a new, empty CValidationResult; any real rules belong in an override.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEValueMessagePlatform ValueMessagePlatform)
		{
			return new CValidationResult();
		}

		#region Service Action Methods
		/// <summary>
		/// Service actions go straight to CDAValueMessagePlatform; none of these methods commit,
		/// roll back or close anything here.
		/// </summary>
		public virtual CEValueMessagePlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionSingle(AuthUserID, action);

		}
		
		public virtual CEValueMessagePlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionMultiple(AuthUserID, action);

		}

		/// <summary>
		/// Passes a null connection to the data layer; the overload taking cnnTx passes the
		/// caller's transaction through unchanged, so the action can join it.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);

		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);

		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);

		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAValueMessagePlatform da = new CDAValueMessagePlatform();
			return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);

		}
		#endregion 
    }
}
