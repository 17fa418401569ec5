/*
 * Provides the same service-layer pattern for CEEditorResourceCategoryComponent, an entity keyed
 * by the pair Category_ID and Component_ID, on top of CDAEditorResourceCategoryComponent. Save and
 * Delete get a transaction from CConnectionTx.GetConnectionTx. On it they do the data-access
 * write, an archive record when the entity's ShouldArchive says so, and, for deletes, logging.
 * Then they commit, or roll back and rethrow. In each case they close. Reads, searches and the
 * PerformAction calls are single forwarding calls on a fresh data-access object.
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
	/// Each method is virtual so a subclass can replace it; the shorter overloads only supply
	/// defaults to the longest one.
	/// </summary>
	public class CSEditorResourceCategoryComponentBase
	{
		// save
		public virtual CEEditorResourceCategoryComponent Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent, string saveComment)
		{
			// Supplies a null transaction and deepSave false to the six-argument Save.
			return Save(AuthUserID, appSettings, EditorResourceCategoryComponent, saveComment, (CConnectionTx)null, false);
		}

		// save
		public virtual CEEditorResourceCategoryComponent Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent, string saveComment, bool deepSave)
		{
			// Keeps the caller's deepSave and supplies a null transaction.
			return Save(AuthUserID, appSettings, EditorResourceCategoryComponent, saveComment, (CConnectionTx)null, deepSave);
		}

		// save
		public virtual CEEditorResourceCategoryComponent Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorResourceCategoryComponent, saveComment, cnnTx, false);
		}

		// save
		public virtual CEEditorResourceCategoryComponent Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Whatever GetConnectionTx returns for the given value, null included, becomes the
			// transaction that this method commits, rolls back and closes.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				CDAEditorResourceCategoryComponent daEditorResourceCategoryComponent = new CDAEditorResourceCategoryComponent();
				// Later steps work on this returned entity, not on the argument, so the
				// ShouldArchive decision and TransactionID reflect the state after saving.
				CEEditorResourceCategoryComponent retEditorResourceCategoryComponent = daEditorResourceCategoryComponent.Save(AuthUserID, EditorResourceCategoryComponent, cnnTx);

				if (retEditorResourceCategoryComponent.ShouldArchive())
				{
					// TransactionID goes through ForceInt with 0 as its fallback argument before
					// it is stored in the archive along with saveComment.
					CEArchive archive = new CEArchive(retEditorResourceCategoryComponent, CLibraryUtils.ForceInt(retEditorResourceCategoryComponent.TransactionID, 0), saveComment);

					CSArchive sArchive = new CSArchive();
					// Saving the archive on the same cnnTx ties it to the entity write: both
					// commit or both roll back.
					archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
				}


				// Reached only when the entity save and the optional archive save both succeed.
				cnnTx.Commit();
				return retEditorResourceCategoryComponent;
			}
			catch (Exception exc)
			{
				// Rollback covers every write done on cnnTx in this call, then the same exception
				// object is thrown on.
				cnnTx.Rollback();
				throw (exc);
			}
			finally
			{
				// Closing happens after both the success and failure paths, so callers never get
				// back an open transaction from this method.
				cnnTx.Close();
			}
		}

		// delete		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent)
		{
			Delete(AuthUserID, appSettings, EditorResourceCategoryComponent, (CConnectionTx)null);
		}

		// delete		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponent EditorResourceCategoryComponent, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// The archive and log entries are written first, and the row is removed only after
				// they succeed.
				if (EditorResourceCategoryComponent.ShouldArchive())
				{
					// The archive comment for deletes is always "Deleted"; no caller comment is
					// accepted here.
					CEArchive archive = new CEArchive(EditorResourceCategoryComponent, CLibraryUtils.ForceInt(EditorResourceCategoryComponent.TransactionID, 0), "Deleted");

					CSArchive sArchive = new CSArchive();
					archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
				}

				// Logging uses the "Deleted\\" argument for both the entity and its archives, and
				// LogArchives shares cnnTx with the archive and delete writes.
				CLibraryUtils.LogEntity(appSettings, EditorResourceCategoryComponent, "Deleted\\");
				(new CSArchive()).LogArchives(AuthUserID, appSettings, EditorResourceCategoryComponent, "Deleted\\", true, cnnTx);

				(new CDAEditorResourceCategoryComponent()).Delete(AuthUserID, EditorResourceCategoryComponent, cnnTx);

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
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponents EditorResourceCategoryComponents)
		{
			Delete(AuthUserID, appSettings, EditorResourceCategoryComponents, (CConnectionTx)null);
		}

		// delete
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryComponents EditorResourceCategoryComponents, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// Archiving and logging are done item by item, but the removal is a single
				// data-access call on the whole collection after the loop.
				foreach (CEEditorResourceCategoryComponent EditorResourceCategoryComponent in EditorResourceCategoryComponents)
				{
					if (EditorResourceCategoryComponent.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorResourceCategoryComponent, CLibraryUtils.ForceInt(EditorResourceCategoryComponent.TransactionID, 0), "Deleted");
						CSArchive sArchive = new CSArchive();
						archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, EditorResourceCategoryComponent, "Deleted\\");
					(new CSArchive()).LogArchives(AuthUserID, appSettings, EditorResourceCategoryComponent, "Deleted\\", true, cnnTx);
				}

				(new CDAEditorResourceCategoryComponent()).Delete(AuthUserID, EditorResourceCategoryComponents, cnnTx);

				// An empty collection still gets here after calling Delete with no items; a
				// failure on any item rolls back the entire batch.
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
		public virtual CEEditorResourceCategoryComponent GetByPrimaryKey(int AuthUserID, int Category_ID, int Component_ID)
		{
			// Both key parts are required; this overload passes false for Deep_Load.
			return GetByPrimaryKey(AuthUserID, Category_ID, Component_ID, false);
		}

		// get by primary key
		public virtual CEEditorResourceCategoryComponent GetByPrimaryKey(int AuthUserID, int Category_ID, int Component_ID, bool Deep_Load)
		{
			// Only Category_ID and Component_ID reach the data-access lookup; Deep_Load is not
			// passed on.
			return (new CDAEditorResourceCategoryComponent()).GetByPrimaryKey(AuthUserID,  Category_ID,  Component_ID);
		}

		// get by foreign key
		public virtual CEEditorResourceCategoryComponents GetByForeignKey(int AuthUserID, int Category_ID, int Component_ID)
		{
			// Uses sort column xx, ascending, with 0 for both page size and page number.
			return (new CDAEditorResourceCategoryComponent()).GetByForeignKey(AuthUserID, Category_ID, Component_ID, enColEditorResourceCategoryComponent.xx, true, 0, 0);
		}
		
		// get by foreign key
		public virtual CEEditorResourceCategoryComponents GetByForeignKey(int AuthUserID, int Category_ID, int Component_ID, enColEditorResourceCategoryComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// Here SortColumn and SortAscending precede PageSize and PageNum, the opposite order
			// from GetSearchByForeignKey.
			return (new CDAEditorResourceCategoryComponent()).GetByForeignKey(AuthUserID, Category_ID, Component_ID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		// get search by foreign key
		public virtual CEEditorResourceCategoryComponents GetSearchByForeignKey(int AuthUserID, int Category_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategoryComponent SortColumn, bool SortAscending)
		{
			// Both key filters are plain int, not nullable as in the editor-resource service, so a
			// caller always has to supply a value for each.
			return (new CDAEditorResourceCategoryComponent()).GetSearchByForeignKey(AuthUserID, Category_ID, Component_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		// get all
		public virtual CEEditorResourceCategoryComponents GetAll(int AuthUserID)
		{
			return (new CDAEditorResourceCategoryComponent()).GetAll(AuthUserID);
		}

		// get search
		public virtual CEEditorResourceCategoryComponents GetSearch(int AuthUserID, string Keyword,  int PageSize, int PageNum)
		{
			return (new CDAEditorResourceCategoryComponent()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		// get search top
		public virtual CEEditorResourceCategoryComponents GetSearchTop(int AuthUserID, string Keyword,  int TopNum)
		{
			// TopNum goes to the data-access search unchanged.
			return (new CDAEditorResourceCategoryComponent()).GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		/// <summary>
		/// Creates and returns an empty CValidationResult without inspecting the entity; overriding
		/// is the way to add rules.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorResourceCategoryComponent EditorResourceCategoryComponent)
		{
			CValidationResult res = new CValidationResult();
			
			return res;
		}

		/// <summary>
		/// appSettings is not forwarded; the data-access layer receives only the user ID and the
		/// action.
		/// </summary>
		public virtual CEEditorResourceCategoryComponent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResourceCategoryComponent ret = new CDAEditorResourceCategoryComponent().PerformActionSingle(AuthUserID, action);

			return ret;
		}

		public virtual CEEditorResourceCategoryComponents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResourceCategoryComponents ret = new CDAEditorResourceCategoryComponent().PerformActionMultiple(AuthUserID, action);

			return ret;
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEntityBase ret = new CDAEditorResourceCategoryComponent().PerformActionSingleCustom(AuthUserID, action);

			return ret;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEntityArrayReturn ret = new CDAEditorResourceCategoryComponent().PerformActionMultipleCustom(AuthUserID, action);

			return ret;
		}

		/// <summary>
		/// The caller's cnnTx is forwarded unchanged, and this method neither commits, rolls back
		/// nor closes it.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CEntityBase ret = new CDAEditorResourceCategoryComponent().PerformActionSingleCustom(AuthUserID, action, cnnTx);

			return ret;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CEntityArrayReturn ret = new CDAEditorResourceCategoryComponent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);

			return ret;
		}
	}
}
