/*
 * Service layer for activity-event records that creates a new CDAActivityEvent data-access object
 * in each call. Save and both Delete forms get a CConnectionTx and make the data change, along
 * with any archive entry and deletion logging, inside it. They then commit, or roll back and
 * rethrow on an exception, and close the transaction in every case. The shorter Save and Delete
 * overloads only fill in defaults and forward to the full form, while read and action methods pass
 * straight to the data-access object without opening a transaction here.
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
	/// Every member is virtual, so a derived service can replace any single step while callers keep
	/// the same signatures.
	/// </summary>
	public class CSActivityEventBase
	{
		/// <summary>
		/// Forwards with a null transaction and deepSave false; the six-argument overload does all
		/// the work.
		/// </summary>
		public virtual CEActivityEvent Save(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent, string saveComment)
		{
			return Save(AuthUserID, appSettings, ActivityEvent, saveComment, null, false);
		}
	
		public virtual CEActivityEvent Save(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ActivityEvent, saveComment, null, deepSave);
		}
	
		public virtual CEActivityEvent Save(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ActivityEvent, saveComment, cnnTx, false);
		}
		
		public virtual CEActivityEvent Save(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{	
			// The returned transaction replaces the argument, so the commit, rollback and close
			// below act on whatever GetConnectionTx handed back, whether the caller passed one or
			// null.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try{
				var dA = new CDAActivityEvent();
				// The archive check and the return value use the object the data layer hands back,
				// not the argument, so the archive records the entity as saved.
				CEActivityEvent returnObject = dA.Save(AuthUserID, ActivityEvent, cnnTx);
				
				// The archive row is written on the same transaction as the save, so an exception
				// from sArc.Save leads to Rollback before the entity save is committed.
				if (returnObject.ShouldArchive())
				{
					// TransactionID goes through ForceInt with 0 as the fallback argument; the
					// caller's saveComment becomes the archive comment, while the archive's own
					// save gets an empty comment.
					var evt = new CEArchive(returnObject, CLibraryUtils.ForceInt( ((CEActivityEvent)returnObject).TransactionID, 0), saveComment);
					var sArc = new CSArchive();
					evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
				}
				
				// Commit runs only after both the entity save and any archive save have returned.
				cnnTx.Commit();
				return returnObject;

				} catch (Exception exc) {
					// Any failure rolls back and the exception reaches the caller; the finally
					// closes the transaction on both the success and the failure path.
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent)
		{
			Delete(AuthUserID, appSettings, ActivityEvent, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityEvent ActivityEvent, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try{
				
				var dA = new CDAActivityEvent();
				
				// Archiving with the fixed comment "Deleted" runs before dA.Delete, while the
				// entity is still present.
				if (ActivityEvent.ShouldArchive())
				{
					var evt = new CEArchive(ActivityEvent, CLibraryUtils.ForceInt( ((CEActivityEvent)ActivityEvent).TransactionID, 0), "Deleted");
					var sArc = new CSArchive();
					evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
				}
			
				// Both logging calls use the "Deleted\\" label and run before the delete on the
				// same transaction, so an exception from either means the delete is never
				// committed.
				CLibraryUtils.LogEntity(appSettings, ActivityEvent, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ActivityEvent, "Deleted\\", true, cnnTx);
				dA.Delete(AuthUserID, ActivityEvent, cnnTx);
				
				cnnTx.Commit();
				return;

				} catch (Exception exc) {
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityEvents ActivityEvents)
		{
			Delete(AuthUserID, appSettings, ActivityEvents, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivityEvents ActivityEvents, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {	
			
				// Each entity is archived and logged one at a time; the removal itself is one
				// data-access call for the whole collection after the loop. An empty collection
				// skips the loop and still reaches that call and the commit.
				foreach (CEActivityEvent ActivityEvent in ActivityEvents) {
					if (ActivityEvent.ShouldArchive())
					{
						var evt = new CEArchive(ActivityEvent, CLibraryUtils.ForceInt( ((CEActivityEvent)ActivityEvent).TransactionID, 0), "Deleted");
						var sArc = new CSArchive();
						evt	= sArc.Save(AuthUserID, evt, "", cnnTx);
					}
					
					CLibraryUtils.LogEntity(appSettings, ActivityEvent, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ActivityEvent, "Deleted\\", true, cnnTx);
				}

				var dA = new CDAActivityEvent();
				dA.Delete(AuthUserID, ActivityEvents, cnnTx);
				
				// One commit covers every item's archive entry and the batch delete; an exception
				// on any item means Rollback is called before anything is committed.
				cnnTx.Commit();
				return;
								
				} catch (Exception exc) {
					cnnTx.Rollback();
					throw exc;
				} finally {
					cnnTx.Close();
				}
		}
		
        public virtual CEActivityEvent GetByPrimaryKey(int AuthUserID, int Activity_ID, int Event_ID)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetByPrimaryKey(AuthUserID, Activity_ID, Event_ID);
			
		}  
		
		public virtual CEActivityEvent GetByPrimaryKey(int AuthUserID, int Activity_ID, int Event_ID, bool Deep_Load)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetByPrimaryKey(AuthUserID, Activity_ID, Event_ID);
		
		}  
				
		public virtual CEActivityEvents GetByForeignKey(int AuthUserID, int Activity_ID, int Event_ID)
		{	
			var dA = new CDAActivityEvent();
			// Defaults are no sort column, ascending order, and PageSize and PageNum of 0, passed
			// unchanged for the data layer to interpret.
			return dA.GetByForeignKey(AuthUserID, Activity_ID, Event_ID, enColActivityEvent.NoColumnSpecified, true, 0, 0);
		}  
		
		public virtual CEActivityEvents GetByForeignKey(int AuthUserID, int Activity_ID, int Event_ID, enColActivityEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetByForeignKey(AuthUserID, Activity_ID, Event_ID, SortColumn, SortAscending, PageSize, PageNum);
		}  
		
		/// <summary>
		/// Argument order differs from GetByForeignKey: keyword and paging come before the sort
		/// column and direction.
		/// </summary>
		public virtual CEActivityEvents GetSearchByForeignKey(int AuthUserID, int Activity_ID, int Event_ID, string Keyword, int PageSize, int PageNum, enColActivityEvent SortColumn, bool SortAscending)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetSearchByForeignKey(AuthUserID, Activity_ID, Event_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}  
			
		public virtual CEActivityEvents GetAll(int AuthUserID)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetAll(AuthUserID);
		}
		
		public virtual CEActivityEvents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEActivityEvents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{	
			var dA = new CDAActivityEvent();
			return dA.GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
				
		public CSActivityEventBase()
		{
		}
		
		/// <summary>
		/// Adds no rules: a new CValidationResult is returned without examining the entity.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEActivityEvent ActivityEvent)
		{
			CValidationResult retVal = new CValidationResult();
			return retVal;
		}
		
		public virtual CEActivityEvent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityEvent();
			return dA.PerformActionSingle(AuthUserID, action);
		}
		
		public virtual CEActivityEvents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityEvent();
			return dA.PerformActionMultiple(AuthUserID, action);			
		}
		
		/// <summary>
		/// Without a transaction argument null is passed to the data layer; the cnnTx overloads
		/// pass theirs through, and neither form commits or closes it here.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityEvent();

			return dA.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var dA = new CDAActivityEvent();
			
			return dA.PerformActionMultipleCustom(AuthUserID, action, null);			
		}
		
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var dA = new CDAActivityEvent();
			return dA.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var dA = new CDAActivityEvent();
			return dA.PerformActionMultipleCustom(AuthUserID, action, cnnTx);			
		}

	}
}
