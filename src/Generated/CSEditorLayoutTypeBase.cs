/*
 * Service layer for CEEditorLayoutType records, built on CDAEditorLayoutType for data access and
 * CSArchive for archive entries. Save and Delete get a CConnectionTx, do their data-access and
 * archive work on it, then commit, or roll back and rethrow on an exception, and close it in
 * finally. Shorter overloads pass null for the connection and false for deepSave into the full
 * overloads. Lookups, searches and action calls forward directly to a new CDAEditorLayoutType and
 * do no transaction handling here.
 */
using Welravia.Web.Utils;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Base.Business.Entities.Generated;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Base service layer for CEEditorLayoutType
	/// </summary>
	public class CSEditorLayoutTypeBase
	{

		public virtual CEEditorLayoutType Save(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType, string saveComment)
		{
			// Forwards with cnnTx set to null and deepSave set to false.
			return Save(AuthUserID, appSettings, EditorLayoutType, saveComment, null, false);
		}

		public virtual CEEditorLayoutType Save(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorLayoutType, saveComment, null, deepSave);
		}
		public virtual CEEditorLayoutType Save(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorLayoutType, saveComment, cnnTx, false);
		}
		/// <summary>
		/// The archive entry is built from returnVal after the data-access save, so it carries the
		/// TransactionID the save produced. Both writes use cnnTx, so an archive failure also
		/// undoes the save.
		/// </summary>
		public virtual CEEditorLayoutType Save(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The returned CConnectionTx replaces the argument, and every later Commit, Rollback
			// and Close targets it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEEditorLayoutType returnVal = new CDAEditorLayoutType().Save(AuthUserID, EditorLayoutType, cnnTx);
				
				// An archive row is written only when ShouldArchive is true on the saved entity,
				// and saveComment is used as its comment.
				if (returnVal.ShouldArchive()) 
				{
					CEArchive archive = new CEArchive(returnVal, CLibraryUtils.ForceInt(returnVal.TransactionID, 0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit runs only after the save and the optional archive have both succeeded.
				cnnTx.Commit();
				return returnVal;

			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally 
			{
				// Close runs on both the success and the failure path.
				cnnTx.Close();
			}
	 	}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType)
		{
			Delete(AuthUserID, appSettings, EditorLayoutType, null);
		}

		/// <summary>
		/// The order is: archive (if ShouldArchive) with the comment "Deleted", entity log, archive
		/// log, and then the row delete, all in one transaction. An exception at any step rolls
		/// back the cnnTx work, so the row is not removed.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutType EditorLayoutType, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				
				if (EditorLayoutType.ShouldArchive()) 
				{
					CEArchive archive = new CEArchive(EditorLayoutType, CLibraryUtils.ForceInt(EditorLayoutType.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// LogEntity is given appSettings but no cnnTx.
				CLibraryUtils.LogEntity(appSettings, EditorLayoutType, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorLayoutType, @"Deleted\", true, cnnTx);
				new CDAEditorLayoutType().Delete(AuthUserID, EditorLayoutType, cnnTx);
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutTypes EditorLayoutTypes)
		{
			Delete(AuthUserID, appSettings, EditorLayoutTypes, null);
		}

		/// <summary>
		/// Each item is archived and logged in turn, and one batch data-access call deletes the
		/// whole collection, followed by a single commit. A failure on any item rolls back the
		/// whole batch. An empty collection skips the loop and still calls the data-access Delete
		/// and commits.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorLayoutTypes EditorLayoutTypes, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEEditorLayoutType EditorLayoutType in EditorLayoutTypes)
				{
					if (EditorLayoutType.ShouldArchive()) 
					{
						CEArchive archive = new CEArchive(EditorLayoutType, CLibraryUtils.ForceInt(EditorLayoutType.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, EditorLayoutType, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorLayoutType, @"Deleted\", true, cnnTx);
				}
				new CDAEditorLayoutType().Delete(AuthUserID, EditorLayoutTypes, cnnTx);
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
		/// LayoutType_ID alone is the primary key.
		/// </summary>
		public virtual CEEditorLayoutType GetByPrimaryKey(int AuthUserID, Int32 LayoutType_ID)
		{
			return new CDAEditorLayoutType().GetByPrimaryKey(AuthUserID, LayoutType_ID);
		}


		public virtual CEEditorLayoutType GetByPrimaryKey(int AuthUserID, Int32 LayoutType_ID, bool Deep_Load)
		{
			return new CDAEditorLayoutType().GetByPrimaryKey(AuthUserID, LayoutType_ID);
		}

		/// <summary>
		/// Takes no filter but AuthUserID, and supplies enColEditorLayoutType._undefined, ascending
		/// order and 0 for PageSize and PageNum.
		/// </summary>
		public virtual CEEditorLayoutTypes GetByForeignKey(int AuthUserID)
		{
			return new CDAEditorLayoutType().GetByForeignKey(AuthUserID, enColEditorLayoutType._undefined, true, 0, 0);
		}

		public virtual CEEditorLayoutTypes GetByForeignKey(int AuthUserID, enColEditorLayoutType SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorLayoutType().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Keyword and paging come before the sort options in this signature.
		/// </summary>
		public virtual CEEditorLayoutTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColEditorLayoutType SortColumn, bool SortAscending)
		{	
			return new CDAEditorLayoutType().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}




		public virtual CEEditorLayoutTypes GetAll(int AuthUserID)
		{
			return new CDAEditorLayoutType().GetAll(AuthUserID);
		}

		public virtual CEEditorLayoutTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorLayoutType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEEditorLayoutTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAEditorLayoutType().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		

		/// <summary>
		/// Returns a new CValidationResult without examining EditorLayoutType.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorLayoutType EditorLayoutType)
		{
			CValidationResult ret = new CValidationResult();
			return ret;
		}

		// ACTION
		public virtual CEEditorLayoutType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorLayoutType().PerformActionSingle(AuthUserID, action);
		}

		// ACTION
		public virtual CEEditorLayoutTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorLayoutType().PerformActionMultiple(AuthUserID, action);
		}

		// CUSTOM
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as the connection; the overload below forwards the caller's cnnTx.
			return new CDAEditorLayoutType().PerformActionSingleCustom(AuthUserID, action, null);
		}

		// CUSTOM
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorLayoutType().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		// CUSTOM
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is passed through unchanged, and no commit or close happens here.
			return new CDAEditorLayoutType().PerformActionSingleCustom(AuthUserID, action, cnnTx);

		}

		// CUSTOM
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorLayoutType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}


	}
}
