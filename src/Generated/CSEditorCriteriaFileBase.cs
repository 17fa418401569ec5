/*
 * Service layer for editor-criteria-file records, keyed by the pair EditorCriteria_ID and File_ID,
 * built over the CDAEditorCriteriaFile data-access class. Reads, searches and action calls pass
 * straight through to a new CDAEditorCriteriaFile. Saves and deletes run in one connection
 * transaction together with archiving and logging. Every Save and Delete overload funnels into the
 * full variant taking a CConnectionTx, passing null when the caller supplies none and false for
 * deepSave when it is left out. The full variant commits on success, rolls back and rethrows on
 * any exception, and closes the connection on both paths.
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
	/// Every member is virtual, and the short overloads call through this, so a subclass that
	/// overrides the full Save or Delete also changes what every shorter overload does.
	/// </summary>
	public class CSEditorCriteriaFileBase
	{
		public virtual CEEditorCriteriaFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile, String saveComment)
		{
			return this.Save(AuthUserID, appSettings, EditorCriteriaFile, saveComment, null, false); 
		}

		public virtual CEEditorCriteriaFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile, String saveComment, bool deepSave)
		{
			return this.Save(AuthUserID, appSettings, EditorCriteriaFile, saveComment, null, deepSave); 
		}

		public virtual CEEditorCriteriaFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile, String saveComment, CConnectionTx cnnTx)
		{
			return this.Save(AuthUserID, appSettings, EditorCriteriaFile, saveComment, cnnTx, false); 
		}

		/// <summary>
		/// Archives the entity returned by the data layer rather than the one passed in, so the
		/// archive carries the TransactionID and values that came back from the write.
		/// </summary>
		public virtual CEEditorCriteriaFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile, String saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// This receives null from the shorter overloads or the caller's own transaction.
			// Commit, Rollback and Close below all act on whatever this call returns.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				CEEditorCriteriaFile returnEntity = (new CDAEditorCriteriaFile()).Save(AuthUserID, EditorCriteriaFile, cnnTx);
				// The archive row is saved through the same cnnTx, so it is committed together
				// with the save, or rolled back with it if CSArchive.Save throws. TransactionID
				// goes through ForceInt with 0 as its argument, and saveComment becomes the
				// archive comment.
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
				// Undoes both the record write and any archive row before rethrowing, so the
				// caller sees the original failure and nothing is half-saved.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs after either Commit or Rollback, including on the normal return path.
				cnnTx.Close();
			}
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile)
		{
			this.Delete(AuthUserID, appSettings, EditorCriteriaFile, null); 
		}

		/// <summary>
		/// Archives and logs before the data-layer delete, so the entity is recorded while its row
		/// still exists in the transaction. The archive comment is fixed to "Deleted" instead of
		/// taking one from the caller.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFile EditorCriteriaFile, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				if (EditorCriteriaFile.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorCriteriaFile, EditorCriteriaFile.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				CLibraryUtils.LogEntity(appSettings, EditorCriteriaFile, "Deleted\\");
				// LogArchives takes the same cnnTx, so a failure there rolls back the archive row
				// and the delete below never runs.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaFile, "Deleted\\", true, cnnTx);
				(new CDAEditorCriteriaFile()).Delete(AuthUserID, EditorCriteriaFile, cnnTx);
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFiles EditorCriteriaFiles)
		{
			this.Delete(AuthUserID, appSettings, EditorCriteriaFiles, null); 
		}

		/// <summary>
		/// Archives and logs each entity one at a time, then removes the whole collection with a
		/// single data-layer call, all in one transaction. If any archive or log step throws,
		/// nothing in the collection is deleted. An empty collection skips the loop but still
		/// reaches the delete and Commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaFiles EditorCriteriaFiles, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				foreach (CEEditorCriteriaFile EditorCriteriaFile in EditorCriteriaFiles)
				{
					if (EditorCriteriaFile.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorCriteriaFile, EditorCriteriaFile.TransactionID.ForceInt(0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					
					//Log the object and all in the object tree
					CLibraryUtils.LogEntity(appSettings, EditorCriteriaFile, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaFile, "Deleted\\", true, cnnTx);
				}
				(new CDAEditorCriteriaFile()).Delete(AuthUserID, EditorCriteriaFiles, cnnTx);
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

		public virtual CEEditorCriteriaFile GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int File_ID)
		{
			return (new CDAEditorCriteriaFile()).GetByPrimaryKey(AuthUserID, EditorCriteria_ID, File_ID);
		}

		public virtual CEEditorCriteriaFile GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int File_ID, bool Deep_Load)
		{
			return (new CDAEditorCriteriaFile()).GetByPrimaryKey(AuthUserID, EditorCriteria_ID, File_ID);	//There's no deep loading at this level... it's all deep
		}

		public virtual CEEditorCriteriaFiles GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int File_ID)
		{
			// Fills in the default sort column, ascending order, and 0 for both PageSize and
			// PageNum.
			return (new CDAEditorCriteriaFile()).GetByForeignKey(AuthUserID, EditorCriteria_ID, File_ID, enColEditorCriteriaFile.DefaultSortColumn, true, 0, 0);
		}

		public virtual CEEditorCriteriaFiles GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int File_ID, enColEditorCriteriaFile SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return (new CDAEditorCriteriaFile()).GetByForeignKey(AuthUserID, EditorCriteria_ID, File_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEEditorCriteriaFiles GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int File_ID, String Keyword, int PageSize, int PageNum, enColEditorCriteriaFile SortColumn, bool SortAscending)
		{
			// Paging comes before sorting in this parameter list, unlike GetByForeignKey, and the
			// arguments are forwarded in that same order.
			return (new CDAEditorCriteriaFile()).GetSearchByForeignKey(AuthUserID, EditorCriteria_ID, File_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEEditorCriteriaFiles GetAll(int AuthUserID)
		{
			return (new CDAEditorCriteriaFile()).GetAll(AuthUserID);
		}

		public virtual CEEditorCriteriaFiles GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			return (new CDAEditorCriteriaFile()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		//Simple Global Search
		public virtual CEEditorCriteriaFiles GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return (new CDAEditorCriteriaFile()).GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		//Validation
		public virtual CValidationResult Validate(int AuthUserID, CEEditorCriteriaFile EditorCriteriaFile)
		{
			//By Default no validation at the business layer.  The client handles that.
			return new CValidationResult();
		}

		//Action Handler
		public virtual CEEditorCriteriaFile PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAEditorCriteriaFile()).PerformActionSingle(AuthUserID, action);
		}
		public virtual CEEditorCriteriaFiles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAEditorCriteriaFile()).PerformActionMultiple(AuthUserID, action);
		}
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The overloads without cnnTx pass null for the transaction. Unlike Save and Delete,
			// none of the action calls commits, rolls back or closes anything in this class.
			return (new CDAEditorCriteriaFile()).PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (new CDAEditorCriteriaFile()).PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// With a cnnTx, the action runs inside the caller's transaction, and finishing that
			// transaction stays with the caller.
			return (new CDAEditorCriteriaFile()).PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return (new CDAEditorCriteriaFile()).PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}
}
