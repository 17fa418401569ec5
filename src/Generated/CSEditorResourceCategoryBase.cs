/*
 * Provides the service layer for editor resource category entities by wrapping the
 * CDAEditorResourceCategory data-access class and the CSArchive service. Saves and deletes run on
 * one CConnectionTx obtained from CConnectionTx.GetConnectionTx: the data-access call and any
 * archive record are given that object, and the method commits on success, rolls back and rethrows
 * on an exception, and closes it in every case. Reads, searches and the PerformAction calls
 * forward straight to a fresh data-access instance, with no transaction handling here. Shorter
 * overloads fill in null for the transaction and false for deepSave. No instance state is kept, so
 * each call stands alone.
 */
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
namespace Base.Business.Service.Generated 
{
    /// <summary>
    /// Every member is virtual, so a derived service can replace any single step, including the
    /// whole save or delete sequence.
    /// </summary>
    public class CSEditorResourceCategoryBase
    {
        /// <summary>
        /// This overload and the next two all end in the six-argument Save, passing null for cnnTx
        /// and false for deepSave where they are omitted.
        /// </summary>
        public virtual CEEditorResourceCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, string saveComment)
        {
            return Save(AuthUserID, appSettings, EditorResourceCategory, saveComment, null, false);
        }

        public virtual CEEditorResourceCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, EditorResourceCategory, saveComment, null, deepSave);
        }

        public virtual CEEditorResourceCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, EditorResourceCategory, saveComment, cnnTx, false);
        }

        public virtual CEEditorResourceCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The argument is replaced by what GetConnectionTx returns, so the commit, rollback
            // and close below act on that returned object rather than on the value as passed,
            // which may be null from the shorter overloads.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
            try
            {
                // The archive check and TransactionID below read the entity returned by the
                // data-access save, not the argument, so values filled in by the save are what get
                // archived.
                CEEditorResourceCategory editorresourcecategory = new CDAEditorResourceCategory().Save(AuthUserID, EditorResourceCategory, cnnTx);
                if (editorresourcecategory.ShouldArchive())
                {
                    // saveComment goes into the archive record and TransactionID passes through
                    // ForceInt with 0 as the fallback argument; the archive save gets an empty
                    // string as its own comment and the same cnnTx as the entity write.
                    CEArchive archive = new CEArchive(editorresourcecategory, CLibraryUtils.ForceInt(editorresourcecategory.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Commit is reached only after the entity save and any archive save have both
                // returned without throwing.
                cnnTx.Commit();
                return editorresourcecategory;
            }
            catch (System.Exception e)
            {
                // Any exception from the save or archive step rolls back the transaction and is
                // rethrown to the caller; the finally block still closes cnnTx.
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                // Runs after either Commit or Rollback, on success and on failure alike.
                cnnTx.Close();
            }
        }

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory)
		{
			Delete(AuthUserID, appSettings, EditorResourceCategory, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                // Archiving runs before the row is deleted and uses the caller's entity as passed,
                // with the fixed comment "Deleted" instead of a caller-supplied one.
                if (EditorResourceCategory.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(EditorResourceCategory, CLibraryUtils.ForceInt(EditorResourceCategory.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Both logging calls come before the data-access delete, so the entity is logged
                // while it still exists; the tag is a verbatim string ending in a backslash.
                CLibraryUtils.LogEntity(appSettings, EditorResourceCategory, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, EditorResourceCategory, @"Deleted\", true, cnnTx);
				// The row goes last; if the delete throws, the catch rolls back the transaction
				// that the archive and log-archive calls were also given.
				new CDAEditorResourceCategory().Delete(AuthUserID, EditorResourceCategory, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (System.Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategorys EditorResourceCategorys)
        {
            Delete(AuthUserID, appSettings, EditorResourceCategorys, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategorys EditorResourceCategorys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archiving and logging run once per item, but the delete itself is a single
                // data-access call for the whole collection. An empty collection skips the loop
                // and still reaches Delete and Commit.
                foreach(CEEditorResourceCategory EditorResourceCategory in EditorResourceCategorys)
                {
                    if (EditorResourceCategory.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(EditorResourceCategory, CLibraryUtils.ForceInt(EditorResourceCategory.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, EditorResourceCategory, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorResourceCategory, @"Deleted\", true, cnnTx);
                }
                new CDAEditorResourceCategory().Delete(AuthUserID, EditorResourceCategorys, cnnTx);
                cnnTx.Commit();
                return;
            }
            catch (System.Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();
            }
        }

		public virtual CEEditorResourceCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
			return new CDAEditorResourceCategory().GetByPrimaryKey(AuthUserID, Category_ID);
        }
        
        public virtual CEEditorResourceCategory GetByPrimaryKey(int AuthUserID, int Category_ID, bool Deep_Load)
		{
			return new CDAEditorResourceCategory().GetByPrimaryKey(AuthUserID, Category_ID);
		}
       
		public virtual CEEditorResourceCategorys GetByForeignKey(int AuthUserID, int FilterCategoryComponentID)
        {
			// Supplies 0 for the sort column (a literal 0 converts implicitly to the enum), true
			// for ascending, and 0 for both page size and page number; how those zeros are read is
			// up to the data-access class.
			return new CDAEditorResourceCategory().GetByForeignKey(AuthUserID, FilterCategoryComponentID, 0, true, 0, 0);
        }

        public virtual CEEditorResourceCategorys GetByForeignKey(int AuthUserID, int FilterCategoryComponentID, enColEditorResourceCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorResourceCategory().GetByForeignKey(AuthUserID, FilterCategoryComponentID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Unlike GetByForeignKey, the paging arguments come before the sort column here, and they
		/// are forwarded in that same order.
		/// </summary>
		public virtual CEEditorResourceCategorys GetSearchByForeignKey(int AuthUserID, int FilterCategoryComponentID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategory SortColumn, bool SortAscending)
		{
			return new CDAEditorResourceCategory().GetSearchByForeignKey(AuthUserID, FilterCategoryComponentID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

        public virtual CEEditorResourceCategorys GetAll(int AuthUserID)
        {
			return new CDAEditorResourceCategory().GetAll(AuthUserID);
        }
        
		/// <summary>
		/// GetSearch pages with PageSize and PageNum, while GetSearchTop below takes a single
		/// TopNum count; both pass the keyword through unchanged.
		/// </summary>
		public virtual CEEditorResourceCategorys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			return new CDAEditorResourceCategory().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEEditorResourceCategorys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{	
			return new CDAEditorResourceCategory().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
        
        /// <summary>
        /// Returns a new CValidationResult from its default constructor without reading the entity;
        /// a derived service can override it to add checks.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEEditorResourceCategory EditorResourceCategory)
        {
            return new CValidationResult();
        }

        /// <summary>
        /// The PerformAction methods hand the IServiceAction straight to the data-access class; the
        /// typed pair return an entity or collection, while the Custom versions return CEntityBase
        /// or CEntityArrayReturn.
        /// </summary>
        public virtual CEEditorResourceCategory PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorResourceCategory().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEEditorResourceCategorys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorResourceCategory().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Without a cnnTx argument the Custom calls pass null as the transaction; the overloads
        /// further down forward the caller's cnnTx instead.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorResourceCategory().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorResourceCategory().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAEditorResourceCategory().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAEditorResourceCategory().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
	}
}
