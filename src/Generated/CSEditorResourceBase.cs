/*
 * Wraps the data-access class CDAEditorResource in a service layer for CEEditorResource entities.
 * Save and both Delete paths resolve a CConnectionTx first and run the data-access write, any
 * archive record and any logging on it. They commit it on success, roll it back and rethrow on
 * failure, and close it in every case. Each shorter overload fills in defaults and forwards to the
 * full overload. The read, search and PerformAction methods each create a new CDAEditorResource
 * and return its result without opening, committing or closing anything themselves.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Every member is virtual, so a subclass can override single steps such as Save or Validate
	/// and keep the rest.
	/// </summary>
	public class CSEditorResourceBase
	{
		// save
		public virtual CEEditorResource Save(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, string saveComment)
		{
			// All four Save overloads end in the six-argument one; this one passes a null
			// transaction and false for deepSave.
			return Save(AuthUserID, appSettings, EditorResource, saveComment, (CConnectionTx)null, false);
		}

		// save
		public virtual CEEditorResource Save(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorResource, saveComment, (CConnectionTx)null, deepSave);
		}

		// save
		public virtual CEEditorResource Save(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorResource, saveComment, cnnTx, false);
		}

		// save
		public virtual CEEditorResource Save(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The passed-in value, possibly null, is handed to GetConnectionTx, and whatever it
			// returns is the transaction this method commits, rolls back and closes below.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				CDAEditorResource daEditorResource = new CDAEditorResource();
				// The entity returned by the data-access save is used from here on, so the archive
				// check and TransactionID read below see the values after the save, not the
				// caller's input object.
				CEEditorResource retEditorResource = daEditorResource.Save(AuthUserID, EditorResource, cnnTx);

				if (retEditorResource.ShouldArchive())
				{
					// The archive record holds the saved entity, its TransactionID converted by
					// ForceInt with 0 as the fallback argument, and the caller's saveComment.
					CEArchive archive = new CEArchive(retEditorResource, CLibraryUtils.ForceInt(retEditorResource.TransactionID, 0), saveComment);

					CSArchive sArchive = new CSArchive();
					// The archive is written on the same cnnTx as the entity, so one Rollback
					// below undoes both writes together.
					archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
				}


				// Commit runs only after the entity save and any archive save have both returned
				// without throwing.
				cnnTx.Commit();
				return retEditorResource;
			}
			catch (Exception exc)
			{
				// A failure in the save, the archive or the commit itself lands here; the
				// transaction is rolled back and the exception is rethrown to the caller.
				cnnTx.Rollback();
				throw (exc);
			}
			finally
			{
				// Runs after Commit or Rollback on every path, so the transaction is closed
				// whether the method returns or throws.
				cnnTx.Close();
			}
		}

		// delete		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource)
		{
			Delete(AuthUserID, appSettings, EditorResource, (CConnectionTx)null);
		}

		// delete		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// Archiving and logging happen before the data-access Delete, while the entity's
				// values can still be recorded.
				if (EditorResource.ShouldArchive())
				{
					// Unlike Save, the archive comment is the fixed text "Deleted" rather than one
					// supplied by the caller.
					CEArchive archive = new CEArchive(EditorResource, CLibraryUtils.ForceInt(EditorResource.TransactionID, 0), "Deleted");

					CSArchive sArchive = new CSArchive();
					archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
				}

				// The entity and its archives are logged with the "Deleted\\" argument, and
				// LogArchives receives the same cnnTx as the writes around it.
				CLibraryUtils.LogEntity(appSettings, EditorResource, "Deleted\\");
				(new CSArchive()).LogArchives(AuthUserID, appSettings, EditorResource, "Deleted\\", true, cnnTx);

				(new CDAEditorResource()).Delete(AuthUserID, EditorResource, cnnTx);

				cnnTx.Commit();
				return;
			}
			catch (Exception exc)
			{
				cnnTx.Rollback();
				throw (exc);
			}
			finally
			{
				cnnTx.Close();
			}
		}
		
		// delete
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResources EditorResources)
		{
			Delete(AuthUserID, appSettings, EditorResources, (CConnectionTx)null);
		}

		// delete
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResources EditorResources, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// Each item is archived and logged individually; an empty collection skips the
				// loop but still reaches the batch Delete and the Commit.
				foreach (CEEditorResource EditorResource in EditorResources)
				{
					if (EditorResource.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorResource, CLibraryUtils.ForceInt(EditorResource.TransactionID, 0), "Deleted");
						CSArchive sArchive = new CSArchive();
						archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, EditorResource, "Deleted\\");
					(new CSArchive()).LogArchives(AuthUserID, appSettings, EditorResource, "Deleted\\", true, cnnTx);
				}

				(new CDAEditorResource()).Delete(AuthUserID, EditorResources, cnnTx);

				// The whole batch commits once, so a failure on any item rolls back every archive
				// and the delete together.
				cnnTx.Commit();
				return;
			}
			catch (Exception exc)
			{
				cnnTx.Rollback();
				throw (exc);
			}
			finally
			{
				cnnTx.Close();
			}
		}

		// get by primary key
		public virtual CEEditorResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
		{
			// Passes false for Deep_Load.
			return GetByPrimaryKey(AuthUserID, Resource_ID, false);
		}

		// get by primary key
		public virtual CEEditorResource GetByPrimaryKey(int AuthUserID, int Resource_ID, bool Deep_Load)
		{
			CEEditorResource ret =  (new CDAEditorResource()).GetByPrimaryKey(AuthUserID,  Resource_ID);

			return ret;
		}

		// get by foreign key
		public virtual CEEditorResources GetByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID)
		{
			// Fills in sort column xx, ascending order, and 0 for both page size and page number.
			return (new CDAEditorResource()).GetByForeignKey(AuthUserID, RepositoryResource_ID, File_ID, ThumbnailFile_ID, FilterCategoryID, FilterPlatformID, IsFilterResourceRoleID, enColEditorResource.xx, true, 0, 0);
		}
		
		// get by foreign key
		public virtual CEEditorResources GetByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, enColEditorResource SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return (new CDAEditorResource()).GetByForeignKey(AuthUserID, RepositoryResource_ID, File_ID, ThumbnailFile_ID, FilterCategoryID, FilterPlatformID, IsFilterResourceRoleID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		// get search by foreign key
		public virtual CEEditorResources GetSearchByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResource SortColumn, bool SortAscending)
		{
			// Keyword, PageSize and PageNum come before SortColumn and SortAscending here, which
			// is the reverse of the paged GetByForeignKey overload.
			return (new CDAEditorResource()).GetSearchByForeignKey(AuthUserID, RepositoryResource_ID, File_ID, ThumbnailFile_ID, FilterCategoryID, FilterPlatformID, IsFilterResourceRoleID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		// get all
		public virtual CEEditorResources GetAll(int AuthUserID)
		{
			return (new CDAEditorResource()).GetAll(AuthUserID);
		}

		// get search
		public virtual CEEditorResources GetSearch(int AuthUserID, string Keyword,  int PageSize, int PageNum)
		{
			return (new CDAEditorResource()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		// get search top
		public virtual CEEditorResources GetSearchTop(int AuthUserID, string Keyword,  int TopNum)
		{
			return (new CDAEditorResource()).GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		/// <summary>
		/// Returns a newly built CValidationResult without reading EditorResource; a subclass can
		/// override this to add checks.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorResource EditorResource)
		{
			CValidationResult res = new CValidationResult();
			
			return res;
		}

		/// <summary>
		/// appSettings is accepted but not passed on; only AuthUserID and the action reach the
		/// data-access call.
		/// </summary>
		public virtual CEEditorResource PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResource ret = new CDAEditorResource().PerformActionSingle(AuthUserID, action);

			return ret;
		}

		public virtual CEEditorResources PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResources ret = new CDAEditorResource().PerformActionMultiple(AuthUserID, action);

			return ret;
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEntityBase ret = new CDAEditorResource().PerformActionSingleCustom(AuthUserID, action);

			return ret;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEntityArrayReturn ret = new CDAEditorResource().PerformActionMultipleCustom(AuthUserID, action);

			return ret;
		}

		/// <summary>
		/// Unlike Save and Delete, these overloads pass cnnTx straight through and never commit,
		/// roll back or close it, leaving that to the caller.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CEntityBase ret = new CDAEditorResource().PerformActionSingleCustom(AuthUserID, action, cnnTx);

			return ret;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CEntityArrayReturn ret = new CDAEditorResource().PerformActionMultipleCustom(AuthUserID, action, cnnTx);

			return ret;
		}
	}
}
