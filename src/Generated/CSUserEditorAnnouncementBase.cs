/*
 * Service layer for user–announcement link records, which are keyed by the pair User_ID and
 * Announcement_ID and read and written through CDAUserEditorAnnouncement. Save and both Delete
 * variants run the data-access call and any CSArchive step on one transaction from
 * CConnectionTx.GetConnectionTx. They commit on success, roll back and rethrow on any exception,
 * and always close it. The lookups, searches and action methods forward their arguments to a new
 * data-access object and do no transaction work of their own.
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
	/// All members are virtual, so a derived class can override individual operations.
	/// </summary>
	public class CSUserEditorAnnouncementBase
	{
		//Save a CEUserEditorAnnouncement.
		public virtual CEUserEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement, string saveComment)
		{
			// Passes null for cnnTx and false for deepSave, so this call goes down the overload
			// chain to the transactional version.
			return Save(AuthUserID, appSettings, UserEditorAnnouncement,saveComment, null, false);
		}
		public virtual CEUserEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, UserEditorAnnouncement,saveComment, null,deepSave);
		}
		public virtual CEUserEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, UserEditorAnnouncement,saveComment,cnnTx,false);
		}
		public virtual CEUserEditorAnnouncement Save(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Everything after this line uses the returned transaction object, including Commit
			// and Close when a caller supplied its own.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archiving is decided from the returned record rather than from
				// UserEditorAnnouncement.
				CEUserEditorAnnouncement returnObj = new CDAUserEditorAnnouncement().Save(AuthUserID, UserEditorAnnouncement, cnnTx);
				if(returnObj.ShouldArchive())
				{
					// The caller's saveComment is stored as the archive note, and the archive save
					// is run on the same cnnTx.
					CEArchive archive = new CEArchive(returnObj, CLibraryUtils.ForceInt(returnObj.TransactionID), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Committed only after the save and the optional archive both complete without
				// throwing.
				cnnTx.Commit();
				return returnObj;
			}
			catch(Exception ex)
			{
				// Any exception from the save or the archive step rolls back cnnTx and is then
				// rethrown.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Close runs whether the method commits or rolls back.
				cnnTx.Close();
			}
		}
		//Delete the CEUserEditorAnnouncement.
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement)
		{
			Delete(AuthUserID, appSettings, UserEditorAnnouncement, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncement UserEditorAnnouncement, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The archive and both log calls happen before the data-access delete, while the
				// record is still present.
				if(UserEditorAnnouncement.ShouldArchive())
				{
					CEArchive archive = new CEArchive(UserEditorAnnouncement, CLibraryUtils.ForceInt(UserEditorAnnouncement.TransactionID), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// LogEntity is not given cnnTx, while LogArchives is.
				CLibraryUtils.LogEntity(appSettings, UserEditorAnnouncement, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, UserEditorAnnouncement, "Deleted\\",true, cnnTx);
				// If this delete throws, the catch rolls back the transaction that the archive and
				// LogArchives calls used.
				new CDAUserEditorAnnouncement().Delete(AuthUserID, UserEditorAnnouncement, cnnTx);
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
		//Delete the collection of CEUserEditorAnnouncements.
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncements UserEditorAnnouncements)
		{
			Delete(AuthUserID,  appSettings, UserEditorAnnouncements,  null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserEditorAnnouncements UserEditorAnnouncements, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Items are archived and logged one at a time, and the rows are then removed by a
				// single collection-level delete. An empty collection skips the loop but still
				// calls Delete and Commit.
				foreach (CEUserEditorAnnouncement UserEditorAnnouncement in UserEditorAnnouncements)
				{
					if(UserEditorAnnouncement.ShouldArchive())
					{
						CEArchive archive = new CEArchive(UserEditorAnnouncement, CLibraryUtils.ForceInt(UserEditorAnnouncement.TransactionID), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, UserEditorAnnouncement, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, UserEditorAnnouncement, "Deleted\\",true, cnnTx);
				}
				// A single commit below covers the archives of every item and the batch delete.
				new CDAUserEditorAnnouncement().Delete(AuthUserID, UserEditorAnnouncements,  cnnTx);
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
		public virtual CEUserEditorAnnouncement GetByPrimaryKey(int AuthUserID, int User_ID, int Announcement_ID)
		{
			// Both halves of the composite key are needed to identify one record.
			return new CDAUserEditorAnnouncement().GetByPrimaryKey(AuthUserID, User_ID, Announcement_ID);
		}
		public virtual CEUserEditorAnnouncement GetByPrimaryKey(int AuthUserID, int User_ID, int Announcement_ID, bool Deep_Load)
		{
			return new CDAUserEditorAnnouncement().GetByPrimaryKey(AuthUserID, User_ID, Announcement_ID);
		}
 		//Get By Foreign Key
		public virtual CEUserEditorAnnouncements GetByForeignKey(int AuthUserID, int User_ID, int Announcement_ID)
		{
			// Defaults to enColUserEditorAnnouncement.None, ascending order, and 0 for both
			// PageSize and PageNum.
			return new CDAUserEditorAnnouncement().GetByForeignKey(AuthUserID, User_ID, Announcement_ID, enColUserEditorAnnouncement.None, true, 0, 0);
		}
        public virtual CEUserEditorAnnouncements GetByForeignKey(int AuthUserID, int User_ID, int Announcement_ID, enColUserEditorAnnouncement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
			return new CDAUserEditorAnnouncement().GetByForeignKey(AuthUserID, User_ID, Announcement_ID, SortColumn, SortAscending, PageSize, PageNum );
        }
		//Get By Foreign Key Search Methods
		public virtual CEUserEditorAnnouncements GetSearchByForeignKey(int AuthUserID, int User_ID, int Announcement_ID, string Keyword, int PageSize, int PageNum, enColUserEditorAnnouncement SortColumn, bool SortAscending)
		{
			// The paging arguments come before the sort arguments here, unlike in GetByForeignKey.
			return new CDAUserEditorAnnouncement().GetSearchByForeignKey(AuthUserID, User_ID, Announcement_ID, Keyword, PageSize, PageNum,  SortColumn, SortAscending);
		}
		//GetAll
		public virtual CEUserEditorAnnouncements GetAll(int AuthUserID)
		{
			return new CDAUserEditorAnnouncement().GetAll(AuthUserID);
		}
		//Search
		public virtual CEUserEditorAnnouncements GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAUserEditorAnnouncement().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		//SearchTop
		public virtual CEUserEditorAnnouncements GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAUserEditorAnnouncement().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		//Validate
		public virtual CValidationResult  Validate(int AuthUserID, CEUserEditorAnnouncement UserEditorAnnouncement)
		{
			return new CValidationResult();
		}
		//PerformAction
		public virtual CEUserEditorAnnouncement PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAUserEditorAnnouncement().PerformActionSingle(AuthUserID, action);
		}
		public virtual CEUserEditorAnnouncements PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAUserEditorAnnouncement().PerformActionMultiple(AuthUserID, action);
		}
		//PerformCustomAction
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// These overloads pass null for the transaction, while the pair below forward the
			// caller's cnnTx. None of them commit or close it.
			return new CDAUserEditorAnnouncement().PerformActionSingleCustom(AuthUserID, action,null);
		}
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAUserEditorAnnouncement().PerformActionMultipleCustom(AuthUserID, action,null);
		}
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAUserEditorAnnouncement().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAUserEditorAnnouncement().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
