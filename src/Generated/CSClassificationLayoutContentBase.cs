/*
 * Service layer for CEClassificationLayoutContent records, built on CDAClassificationLayoutContent
 * for data access and CSArchive for archive entries. The Save and Delete methods get a
 * CConnectionTx and run the data-access call and any archive or log steps on that same connection.
 * They then commit, or roll back if any exception occurs, and close the connection in finally. The
 * shorter overloads pass null for the connection and false for deepSave, then forward to the full
 * overload. Reads and action calls forward straight to a new CDAClassificationLayoutContent and do
 * no transaction handling of their own; every method is virtual.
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
	/// Base service layer for CEClassificationLayoutContent
	/// </summary>
	public class CSClassificationLayoutContentBase
	{

		public virtual CEClassificationLayoutContent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent, string saveComment)
		{
			// Forwards with cnnTx set to null and deepSave set to false.
			return Save(AuthUserID, appSettings, ClassificationLayoutContent, saveComment, null, false);
		}

		public virtual CEClassificationLayoutContent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ClassificationLayoutContent, saveComment, null, deepSave);
		}
		public virtual CEClassificationLayoutContent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ClassificationLayoutContent, saveComment, cnnTx, false);
		}
		/// <summary>
		/// The data-access save runs first, so returnVal (the entity the data layer hands back)
		/// supplies the TransactionID for the archive entry. Both writes share cnnTx, so if the
		/// archive step fails, the save is rolled back as well.
		/// </summary>
		public virtual CEClassificationLayoutContent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The result of GetConnectionTx replaces the argument, and the Commit, Rollback and
			// Close calls below all act on that returned object.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEClassificationLayoutContent returnVal = new CDAClassificationLayoutContent().Save(AuthUserID, ClassificationLayoutContent, cnnTx);
				
				// An archive row is written only when the saved entity reports ShouldArchive, and
				// saveComment becomes that row's comment.
				if (returnVal.ShouldArchive()) 
				{
					// ForceInt is given 0 as its default for TransactionID.
					CEArchive archive = new CEArchive(returnVal, CLibraryUtils.ForceInt(returnVal.TransactionID, 0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit runs only after both the save and the optional archive have succeeded.
				cnnTx.Commit();
				return returnVal;

			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				// The exception is passed on after the rollback, so callers still see the failure.
				throw ex;
			}
			finally 
			{
				// Close runs whether the work succeeded or failed.
				cnnTx.Close();
			}
	 	}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent)
		{
			Delete(AuthUserID, appSettings, ClassificationLayoutContent, null);
		}

		/// <summary>
		/// The steps run in a fixed order inside one transaction: the optional archive with the
		/// comment "Deleted", the entity log, the archive log, and then the row delete. If any step
		/// throws, the database work done on cnnTx is rolled back and the row stays in place.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContent ClassificationLayoutContent, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				
				if (ClassificationLayoutContent.ShouldArchive()) 
				{
					CEArchive archive = new CEArchive(ClassificationLayoutContent, CLibraryUtils.ForceInt(ClassificationLayoutContent.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// LogEntity receives appSettings but not cnnTx.
				CLibraryUtils.LogEntity(appSettings, ClassificationLayoutContent, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationLayoutContent, @"Deleted\", true, cnnTx);
				new CDAClassificationLayoutContent().Delete(AuthUserID, ClassificationLayoutContent, cnnTx);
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContents ClassificationLayoutContents)
		{
			Delete(AuthUserID, appSettings, ClassificationLayoutContents, null);
		}

		/// <summary>
		/// Each item is archived and logged in turn, then one data-access call deletes the whole
		/// collection before a single commit. An exception on any item rolls back all of them. With
		/// an empty collection the loop does nothing, and the data-access Delete still receives the
		/// empty collection and commits.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationLayoutContents ClassificationLayoutContents, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEClassificationLayoutContent ClassificationLayoutContent in ClassificationLayoutContents)
				{
					if (ClassificationLayoutContent.ShouldArchive()) 
					{
						CEArchive archive = new CEArchive(ClassificationLayoutContent, CLibraryUtils.ForceInt(ClassificationLayoutContent.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, ClassificationLayoutContent, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationLayoutContent, @"Deleted\", true, cnnTx);
				}
				// The batch delete runs only after every item has been archived and logged.
				new CDAClassificationLayoutContent().Delete(AuthUserID, ClassificationLayoutContents, cnnTx);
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
		/// The key is all three IDs together: Classification_ID, Component_ID and LayoutType_ID.
		/// </summary>
		public virtual CEClassificationLayoutContent GetByPrimaryKey(int AuthUserID, Int32 Classification_ID, Int32 Component_ID, Int32 LayoutType_ID)
		{
			return new CDAClassificationLayoutContent().GetByPrimaryKey(AuthUserID, Classification_ID, Component_ID, LayoutType_ID);
		}


		public virtual CEClassificationLayoutContent GetByPrimaryKey(int AuthUserID, Int32 Classification_ID, Int32 Component_ID, Int32 LayoutType_ID, bool Deep_Load)
		{
			return new CDAClassificationLayoutContent().GetByPrimaryKey(AuthUserID, Classification_ID, Component_ID, LayoutType_ID);
		}

		/// <summary>
		/// Supplies enColClassificationLayoutContent._undefined as the sort column, ascending
		/// order, and 0 for both PageSize and PageNum.
		/// </summary>
		public virtual CEClassificationLayoutContents GetByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Component_ID, Int32 LayoutType_ID, Int32 FilterEditorGroupID)
		{
			return new CDAClassificationLayoutContent().GetByForeignKey(AuthUserID, Classification_ID, Component_ID, LayoutType_ID, FilterEditorGroupID, enColClassificationLayoutContent._undefined, true, 0, 0);
		}

		public virtual CEClassificationLayoutContents GetByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Component_ID, Int32 LayoutType_ID, Int32 FilterEditorGroupID, enColClassificationLayoutContent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAClassificationLayoutContent().GetByForeignKey(AuthUserID, Classification_ID, Component_ID, LayoutType_ID, FilterEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Keyword and the paging arguments come before the sort arguments here, the reverse of the
		/// order in GetByForeignKey.
		/// </summary>
		public virtual CEClassificationLayoutContents GetSearchByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Component_ID, Int32 LayoutType_ID, Int32 FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColClassificationLayoutContent SortColumn, bool SortAscending)
		{	
			return new CDAClassificationLayoutContent().GetSearchByForeignKey(AuthUserID, Classification_ID, Component_ID, LayoutType_ID, FilterEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}




		public virtual CEClassificationLayoutContents GetAll(int AuthUserID)
		{
			return new CDAClassificationLayoutContent().GetAll(AuthUserID);
		}

		public virtual CEClassificationLayoutContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAClassificationLayoutContent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEClassificationLayoutContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAClassificationLayoutContent().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		

		/// <summary>
		/// Returns a new CValidationResult without examining ClassificationLayoutContent.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEClassificationLayoutContent ClassificationLayoutContent)
		{
			CValidationResult ret = new CValidationResult();
			return ret;
		}

		// ACTION
		public virtual CEClassificationLayoutContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The non-custom action calls take no cnnTx and pass only AuthUserID and action to the
			// data layer.
			return new CDAClassificationLayoutContent().PerformActionSingle(AuthUserID, action);
		}

		// ACTION
		public virtual CEClassificationLayoutContents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassificationLayoutContent().PerformActionMultiple(AuthUserID, action);
		}

		// CUSTOM
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as the connection; the overload below forwards the caller's cnnTx
			// instead.
			return new CDAClassificationLayoutContent().PerformActionSingleCustom(AuthUserID, action, null);
		}

		// CUSTOM
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassificationLayoutContent().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		// CUSTOM
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx goes straight to the data layer, and this method does no commit
			// or close of its own.
			return new CDAClassificationLayoutContent().PerformActionSingleCustom(AuthUserID, action, cnnTx);

		}

		// CUSTOM
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAClassificationLayoutContent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}


	}
}
