/*
 * Service layer for activity-platform records, built the same way as the activity-event service
 * but over CDAActivityPlatform. Save and the Delete forms wrap the data change, any archive row
 * and deletion logging in one CConnectionTx. That transaction is committed on success, rolled back
 * with the exception rethrown on failure, and closed in a finally. Convenience overloads supply
 * null transactions and default flags, and lookup, search and action methods delegate to a new
 * data-access object per call without a transaction of their own.
 */
using System;
using Base.Business.Entities.Generated;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Welravia.Library;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Service;

namespace Base.Business.Service.Generated 
	{
	/// <summary>
	/// All methods are virtual, letting a subclass override one operation while callers keep the
	/// same signatures.
	/// </summary>
	public class CSActivityPlatformBase
	{
		/// <summary>
		/// Passes null for the transaction and false for deepSave down to the full Save overload.
		/// </summary>
		public virtual CEActivityPlatform Save(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform, string saveComment)
		{
			return Save(AuthUserID, appSettings, ActivityPlatform, saveComment, null, false);
		}
	
		public virtual CEActivityPlatform Save(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ActivityPlatform, saveComment, null, deepSave);
		}
	
		public virtual CEActivityPlatform Save(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ActivityPlatform, saveComment, cnnTx, false);
		}
		
		public virtual CEActivityPlatform Save(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{	
			// From here on only the transaction returned by GetConnectionTx is used, whether the
			// caller supplied one or passed null.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try{
				var dA = new CDAActivityPlatform();
				// Archiving is driven by the object returned from the data layer rather than the
				// argument, so it reflects the saved state.
				CEActivityPlatform returnObject = dA.Save(AuthUserID, ActivityPlatform, cnnTx);
				
				// The archive write shares the transaction with the save; if it throws, Rollback
				// is called and the saved platform row is not committed.
				if (returnObject.ShouldArchive())
				{
					// TransactionID is passed through ForceInt with 0 as the fallback; saveComment
					// is stored on the archive entry, and the archive service itself receives an
					// empty comment.
					var evt = new CEArchive(returnObject, CLibraryUtils.ForceInt( ((CEActivityPlatform)returnObject).TransactionID, 0), saveComment);
					var sArc = new CSArchive();
					evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
				}
				
				// Committed only once the save and the optional archive step have both finished.
				cnnTx.Commit();
				return returnObject;

				} catch (Exception exc) {
					// On any exception the transaction is rolled back and the error passed on;
					// finally closes it whether or not the work succeeded.
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform)
		{
			Delete(AuthUserID, appSettings, ActivityPlatform, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityPlatform ActivityPlatform, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try{
				
				var dA = new CDAActivityPlatform();
				
				// The "Deleted" archive entry is written before the row is removed, while its data
				// can still be read.
				if (ActivityPlatform.ShouldArchive())
				{
					var evt = new CEArchive(ActivityPlatform, CLibraryUtils.ForceInt( ((CEActivityPlatform)ActivityPlatform).TransactionID, 0), "Deleted");
					var sArc = new CSArchive();
					evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
				}
			
				// Entity logging and archive logging both happen before dA.Delete and on the same
				// transaction, so if either throws the delete is never committed.
				CLibraryUtils.LogEntity(appSettings, ActivityPlatform, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ActivityPlatform, "Deleted\\", true, cnnTx);
				dA.Delete(AuthUserID, ActivityPlatform, cnnTx);
				
				cnnTx.Commit();
				return;

				} catch (Exception exc) {
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityPlatforms ActivityPlatforms)
		{
			Delete(AuthUserID, appSettings, ActivityPlatforms, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityPlatforms ActivityPlatforms, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {	
			
				// Archive and log run per item inside the loop, but deletion is one batch call
				// after it; with an empty collection the batch call and the commit still run.
				foreach (CEActivityPlatform ActivityPlatform in ActivityPlatforms) {
					if (ActivityPlatform.ShouldArchive())
					{
						var evt = new CEArchive(ActivityPlatform, CLibraryUtils.ForceInt( ((CEActivityPlatform)ActivityPlatform).TransactionID, 0), "Deleted");
						var sArc = new CSArchive();
						evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
					}
					
					CLibraryUtils.LogEntity(appSettings, ActivityPlatform, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ActivityPlatform, "Deleted\\", true, cnnTx);
				}

				var dA = new CDAActivityPlatform();
				dA.Delete(AuthUserID, ActivityPlatforms, cnnTx);
				
				// A single commit covers the whole batch; a failure on any item triggers Rollback
				// before any of it is committed.
				cnnTx.Commit();
				return;
								
				} catch (Exception exc) {
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
        public virtual CEActivityPlatform GetByPrimaryKey(int AuthUserID, int Activity_ID, int Platform_ID)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetByPrimaryKey(AuthUserID, Activity_ID, Platform_ID);
			
		}  
		
		public virtual CEActivityPlatform GetByPrimaryKey(int AuthUserID, int Activity_ID, int Platform_ID, bool Deep_Load)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetByPrimaryKey(AuthUserID, Activity_ID, Platform_ID);
		
		}  
				
		public virtual CEActivityPlatforms GetByForeignKey(int AuthUserID, int Activity_ID, int Platform_ID)
		{	
			var dA = new CDAActivityPlatform();
			// Supplies NoColumnSpecified, ascending order and 0 for both page size and page
			// number; the data layer decides what those values mean.
			return dA.GetByForeignKey(AuthUserID, Activity_ID, Platform_ID, enColActivityPlatform.NoColumnSpecified, true, 0, 0);
		}  
		
		public virtual CEActivityPlatforms GetByForeignKey(int AuthUserID, int Activity_ID, int Platform_ID, enColActivityPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetByForeignKey(AuthUserID, Activity_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);
		}  
		
		/// <summary>
		/// Unlike GetByForeignKey, paging arguments precede the sort column and direction here.
		/// </summary>
		public virtual CEActivityPlatforms GetSearchByForeignKey(int AuthUserID, int Activity_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColActivityPlatform SortColumn, bool SortAscending)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetSearchByForeignKey(AuthUserID, Activity_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}  
			
		public virtual CEActivityPlatforms GetAll(int AuthUserID)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetAll(AuthUserID);
		}
		
		/// <summary>
		/// Keyword matching and paging are left entirely to the data-access object; no transaction
		/// is opened.
		/// </summary>
		public virtual CEActivityPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEActivityPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{	
			var dA = new CDAActivityPlatform();
			return dA.GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
				
		public CSActivityPlatformBase()
		{
		}
		
		/// <summary>
		/// Performs no checks and returns a newly created CValidationResult regardless of the
		/// platform passed in.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEActivityPlatform ActivityPlatform)
		{
			CValidationResult retVal = new CValidationResult();
			return retVal;
		}
		
		public virtual CEActivityPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityPlatform();
			return dA.PerformActionSingle(AuthUserID, action);
		}
		
		public virtual CEActivityPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityPlatform();
			return dA.PerformActionMultiple(AuthUserID, action);			
		}
		
		/// <summary>
		/// These overloads hand null to the data layer in place of a transaction; the cnnTx
		/// versions below forward the caller's transaction and leave committing and closing to the
		/// caller.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityPlatform();

			return dA.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityPlatform();
			
			return dA.PerformActionMultipleCustom(AuthUserID, action, null);			
		}
		
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var dA = new CDAActivityPlatform();
			return dA.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var dA = new CDAActivityPlatform();
			return dA.PerformActionMultipleCustom(AuthUserID, action, cnnTx);			
		}

	}
}
