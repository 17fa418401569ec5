/*
 * Wraps the CDAEditorAnnouncement data-access class for editor announcements, adding archiving,
 * logging and transaction handling around writes. Save and both Delete variants get a connection
 * transaction from CConnectionTx.GetConnectionTx and run the data-access call and any CSArchive
 * work on it. They commit on success, or roll back and rethrow on an exception, and close the
 * transaction in every case. The shorter overloads fill in null for the transaction and false for
 * deepSave, then call the full versions. Reads, searches and the PerformAction methods forward
 * straight to a new CDAEditorAnnouncement and never commit or close anything themselves.
 */
using System;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
#pragma warning disable 0168

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Every member is virtual, so a derived service class can replace any single step while the
	/// rest keep working.
	/// </summary>
	public class CSEditorAnnouncementBase
	{
		//Save a CEEditorAnnouncement.
		public virtual CEEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement, string saveComment)
		{
			// Passes null for the transaction and false for deepSave, so the full overload at the
			// end of this chain does all the commit, rollback and close work.
			return Save(AuthUserID, appSettings, EditorAnnouncement,saveComment, null, false);
		}
		public virtual CEEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorAnnouncement,saveComment, null,deepSave);
		}
		public virtual CEEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorAnnouncement,saveComment,cnnTx,false);
		}
		public virtual CEEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Reassigned before the try, so Commit, Rollback and Close below all act on the object
			// GetConnectionTx returns, even when the caller passed one in.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The archive step below reads returnObj, the entity the data layer hands back,
				// not the argument passed in.
				CEEditorAnnouncement returnObj = new CDAEditorAnnouncement().Save(AuthUserID, EditorAnnouncement, cnnTx);
				if(returnObj.ShouldArchive())
				{
					// saveComment becomes the archive note, and the CSArchive call is given the
					// same cnnTx as the save.
					CEArchive archive = new CEArchive(returnObj, CLibraryUtils.ForceInt(returnObj.TransactionID), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Reached only when the save and any archive step both succeed; an exception in
				// either skips the commit and goes to the catch.
				cnnTx.Commit();
				return returnObj;
			}
			catch(Exception ex)
			{
				// Undo the work done on cnnTx, then rethrow so the caller still sees the failure.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs on both the success path and the failure path, so the transaction is always
				// closed.
				cnnTx.Close();
			}
		}
		//Delete the CEEditorAnnouncement.
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement)
		{
			Delete(AuthUserID, appSettings, EditorAnnouncement, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncement EditorAnnouncement, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The archive uses the fixed note "Deleted" and is written before the row is
				// removed, from the passed-in entity.
				if(EditorAnnouncement.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorAnnouncement, CLibraryUtils.ForceInt(EditorAnnouncement.TransactionID), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Both log calls use the "Deleted\\" label, but only LogArchives is given cnnTx.
				CLibraryUtils.LogEntity(appSettings, EditorAnnouncement, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorAnnouncement, "Deleted\\",true, cnnTx);
				// The data-access delete runs last, so if it throws, the catch rolls back the same
				// cnnTx the archive step used.
				new CDAEditorAnnouncement().Delete(AuthUserID, EditorAnnouncement, cnnTx);
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		//Delete the collection of CEEditorAnnouncements.
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncements EditorAnnouncements)
		{
			Delete(AuthUserID,  appSettings, EditorAnnouncements,  null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorAnnouncements EditorAnnouncements, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Each item is archived and logged in turn, and the rows are then removed by one
				// collection delete. With an empty collection the loop does nothing, but the
				// delete and Commit still run.
				foreach (CEEditorAnnouncement EditorAnnouncement in EditorAnnouncements)
				{
					if(EditorAnnouncement.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorAnnouncement, CLibraryUtils.ForceInt(EditorAnnouncement.TransactionID), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, EditorAnnouncement, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorAnnouncement, "Deleted\\",true, cnnTx);
				}
				// A failure here, or in any earlier iteration, reaches the shared catch and rolls
				// back the whole batch's work on cnnTx.
				new CDAEditorAnnouncement().Delete(AuthUserID, EditorAnnouncements,  cnnTx);
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		//Get By Primary Key
		public virtual CEEditorAnnouncement GetByPrimaryKey(int AuthUserID, int Announcement_ID)
		{
			return new CDAEditorAnnouncement().GetByPrimaryKey(AuthUserID, Announcement_ID);
		}
		public virtual CEEditorAnnouncement GetByPrimaryKey(int AuthUserID, int Announcement_ID, bool Deep_Load)
		{
			return new CDAEditorAnnouncement().GetByPrimaryKey(AuthUserID, Announcement_ID);
		}
 		//Get By Foreign Key
		public virtual CEEditorAnnouncements GetByForeignKey(int AuthUserID, Nullable<int> User_ID, Nullable<int> Classification_ID, Nullable<int> ClassificationPlatform_ID, Nullable<int> Component_ID, Nullable<int> Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission)
		{
			// Uses fixed defaults: enColEditorAnnouncement.None for the sort column, ascending
			// order, and 0 for both PageSize and PageNum.
			return new CDAEditorAnnouncement().GetByForeignKey(AuthUserID, User_ID, Classification_ID, ClassificationPlatform_ID, Component_ID, Content_ID, Search, IsViewed, IsFilterExpireDate, FilterInclusiveClassificationPlatformID, IsFilterUserPermission, enColEditorAnnouncement.None, true, 0, 0);
		}
        public virtual CEEditorAnnouncements GetByForeignKey(int AuthUserID, Nullable<int> User_ID, Nullable<int> Classification_ID, Nullable<int> ClassificationPlatform_ID, Nullable<int> Component_ID, Nullable<int> Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, enColEditorAnnouncement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
			return new CDAEditorAnnouncement().GetByForeignKey(AuthUserID, User_ID, Classification_ID, ClassificationPlatform_ID, Component_ID, Content_ID, Search, IsViewed, IsFilterExpireDate, FilterInclusiveClassificationPlatformID, IsFilterUserPermission, SortColumn, SortAscending, PageSize, PageNum );
        }
		//Get By Foreign Key Search Methods
		public virtual CEEditorAnnouncements GetSearchByForeignKey(int AuthUserID, Nullable<int> User_ID, Nullable<int> Classification_ID, Nullable<int> ClassificationPlatform_ID, Nullable<int> Component_ID, Nullable<int> Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, string Keyword, int PageSize, int PageNum, enColEditorAnnouncement SortColumn, bool SortAscending)
		{
			// In this method Keyword, PageSize and PageNum come before SortColumn and
			// SortAscending, which is the reverse of the GetByForeignKey order.
			return new CDAEditorAnnouncement().GetSearchByForeignKey(AuthUserID, User_ID, Classification_ID, ClassificationPlatform_ID, Component_ID, Content_ID, Search, IsViewed, IsFilterExpireDate, FilterInclusiveClassificationPlatformID, IsFilterUserPermission, Keyword, PageSize, PageNum,  SortColumn, SortAscending);
		}
		//GetAll
		public virtual CEEditorAnnouncements GetAll(int AuthUserID)
		{
			return new CDAEditorAnnouncement().GetAll(AuthUserID);
		}
		//Search
		public virtual CEEditorAnnouncements GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorAnnouncement().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		//SearchTop
		public virtual CEEditorAnnouncements GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAEditorAnnouncement().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		//Validate
		public virtual CValidationResult  Validate(int AuthUserID, CEEditorAnnouncement EditorAnnouncement)
		{
			return new CValidationResult();
		}
		//PerformAction
		public virtual CEEditorAnnouncement PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorAnnouncement().PerformActionSingle(AuthUserID, action);
		}
		public virtual CEEditorAnnouncements PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorAnnouncement().PerformActionMultiple(AuthUserID, action);
		}
		//PerformCustomAction
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null for the transaction. The overloads below forward the caller's cnnTx
			// instead and leave committing and closing it to the caller.
			return new CDAEditorAnnouncement().PerformActionSingleCustom(AuthUserID, action,null);
		}
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorAnnouncement().PerformActionMultipleCustom(AuthUserID, action,null);
		}
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorAnnouncement().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorAnnouncement().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
