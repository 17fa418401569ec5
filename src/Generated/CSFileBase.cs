/*
 * Service layer for file records, keyed by File_ID, built over the CDAFile data-access class.
 * Lookups, filtered and keyword searches, and action handlers forward their arguments unchanged to
 * a new CDAFile. Saves and deletes are wrapped in a transaction together with archiving and
 * logging. All Save and Delete overloads route through this into the variant that takes a
 * CConnectionTx, supplying null and false for whatever the caller omitted. That variant commits on
 * success, rolls back and rethrows on failure, and always closes.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Members are virtual, and the shorter overloads dispatch through this, so overriding the full
	/// Save or Delete in a subclass also affects every overload that forwards to it.
	/// </summary>
	public class CSFileBase
	{
		public virtual CEFile Save(int AuthUserID, CEAppSettings appSettings, CEFile File, String saveComment)
		{
			return this.Save(AuthUserID, appSettings, File, saveComment, null, false); 
		}

		public virtual CEFile Save(int AuthUserID, CEAppSettings appSettings, CEFile File, String saveComment, bool deepSave)
		{
			return this.Save(AuthUserID, appSettings, File, saveComment, null, deepSave); 
		}

		public virtual CEFile Save(int AuthUserID, CEAppSettings appSettings, CEFile File, String saveComment, CConnectionTx cnnTx)
		{
			return this.Save(AuthUserID, appSettings, File, saveComment, cnnTx, false); 
		}

		/// <summary>
		/// The archive is built from the entity the data layer returns, so it reflects the stored
		/// record and its TransactionID rather than the caller's copy.
		/// </summary>
		public virtual CEFile Save(int AuthUserID, CEAppSettings appSettings, CEFile File, String saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Null from the shorter overloads and a caller-supplied transaction both pass through
			// here. Commit and Close below are applied to the result either way.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				CEFile returnEntity = (new CDAFile()).Save(AuthUserID, File, cnnTx);
				// Archiving shares cnnTx with the save, so a failure in CSArchive.Save also rolls
				// back the file record. TransactionID is passed through ForceInt with 0, and
				// saveComment is stored as the archive comment.
				if (returnEntity.ShouldArchive())
				{
					CEArchive archive = new CEArchive(returnEntity, returnEntity.TransactionID.ForceInt(0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				cnnTx.Commit();
				return returnEntity;
			}
			catch (Exception ex)
			{
				// Rolls back the record and any archive row, then rethrows the caught exception.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Executes on both the success and failure paths, after Commit or Rollback.
				cnnTx.Close();
			}
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEFile File)
		{
			this.Delete(AuthUserID, appSettings, File, null); 
		}

		/// <summary>
		/// Archiving with the comment "Deleted" and both logging calls happen before
		/// CDAFile.Delete, while the row still exists within the transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEFile File, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				if (File.ShouldArchive())
				{
					CEArchive archive = new CEArchive(File, File.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				CLibraryUtils.LogEntity(appSettings, File, "Deleted\\");
				// LogArchives runs on cnnTx as well, so if it throws, the archive row is rolled
				// back and the record is left in place.
				new CSArchive().LogArchives(AuthUserID, appSettings, File, "Deleted\\", true, cnnTx);
				(new CDAFile()).Delete(AuthUserID, File, cnnTx);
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEFiles Files)
		{
			this.Delete(AuthUserID, appSettings, Files, null); 
		}

		/// <summary>
		/// Each file in the collection is archived and logged in turn, and then a single
		/// CDAFile.Delete removes the whole collection. Because everything shares one transaction,
		/// one failing file leaves every file undeleted. An empty collection still calls Delete and
		/// Commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEFiles Files, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				foreach (CEFile File in Files)
				{
					if (File.ShouldArchive())
					{
						CEArchive archive = new CEArchive(File, File.TransactionID.ForceInt(0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					
					//Log the object and all in the object tree
					CLibraryUtils.LogEntity(appSettings, File, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, File, "Deleted\\", true, cnnTx);
				}
				(new CDAFile()).Delete(AuthUserID, Files, cnnTx);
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

		public virtual CEFile GetByPrimaryKey(int AuthUserID, int File_ID)
		{
			return (new CDAFile()).GetByPrimaryKey(AuthUserID, File_ID);
		}

		public virtual CEFile GetByPrimaryKey(int AuthUserID, int File_ID, bool Deep_Load)
		{
			return (new CDAFile()).GetByPrimaryKey(AuthUserID, File_ID);	//There's no deep loading at this level... it's all deep
		}

		public virtual CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, String SearchExternalMD5, int IsExternalLinkSearch)
		{
			// Forwards the five filter arguments in order, with the default sort column, ascending
			// order, and 0 for PageSize and PageNum.
			return (new CDAFile()).GetByForeignKey(AuthUserID, IsExternal, FilterBridgeFileItemID, FilterBridgeTypeID, SearchExternalMD5, IsExternalLinkSearch, enColFile.DefaultSortColumn, true, 0, 0);
		}

		public virtual CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, String SearchExternalMD5, int IsExternalLinkSearch, enColFile SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return (new CDAFile()).GetByForeignKey(AuthUserID, IsExternal, FilterBridgeFileItemID, FilterBridgeTypeID, SearchExternalMD5, IsExternalLinkSearch, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEFiles GetSearchByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, String SearchExternalMD5, int IsExternalLinkSearch, String Keyword, int PageSize, int PageNum, enColFile SortColumn, bool SortAscending)
		{
			// Paging arguments precede the sort arguments here, the reverse of GetByForeignKey's
			// full overload.
			return (new CDAFile()).GetSearchByForeignKey(AuthUserID, IsExternal, FilterBridgeFileItemID, FilterBridgeTypeID, SearchExternalMD5, IsExternalLinkSearch, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEFiles GetAll(int AuthUserID)
		{
			return (new CDAFile()).GetAll(AuthUserID);
		}

		public virtual CEFiles GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			return (new CDAFile()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		//Simple Global Search
		public virtual CEFiles GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return (new CDAFile()).GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		//Validation
		public virtual CValidationResult Validate(int AuthUserID, CEFile File)
		{
			//By Default no validation at the business layer.  The client handles that.
			return new CValidationResult();
		}

		//Action Handler
		public virtual CEFile PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAFile()).PerformActionSingle(AuthUserID, action);
		}
		public virtual CEFiles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAFile()).PerformActionMultiple(AuthUserID, action);
		}
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Without a cnnTx, null is passed for the transaction. These action handlers never
			// commit, roll back or close a connection themselves.
			return (new CDAFile()).PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAFile()).PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Passing cnnTx runs the action in the caller's transaction, which the caller still
			// has to commit and close.
			return (new CDAFile()).PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return (new CDAFile()).PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}
}
