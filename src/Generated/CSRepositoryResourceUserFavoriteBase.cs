/*
 * Business-layer operations for resource-user favorite records, keyed by Resource_ID and User_ID.
 * Each method creates a new CDARepositoryResourceUserFavorite and forwards to it. The save and
 * delete paths also wrap that call, plus archive and log writes, in one CConnectionTx: they commit
 * on success, roll back and rethrow on any exception, and close the connection in finally. The
 * shorter Save and Delete overloads fill in null for the transaction and false for deepSave, then
 * call the longest overload. Reads and custom actions open no transaction here.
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
	#region CSRepositoryResourceUserFavoriteBaseBase Class

    /// <summary>
    /// Holds no fields; every call builds new CDARepositoryResourceUserFavorite or CSArchive
    /// objects, so an instance carries nothing between calls and every member is virtual for a
    /// derived class to replace.
    /// </summary>
    public class CSRepositoryResourceUserFavoriteBase
    {
		#region Save Methods

		/// <summary>
		/// Passes null for cnnTx and false for deepSave and ends in the six-argument Save, as do
		/// the two overloads below with their own choice of argument.
		/// </summary>
		public virtual CERepositoryResourceUserFavorite Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite, string saveComment) 
		{
			return Save(AuthUserID, appSettings, RepositoryResourceUserFavorite, saveComment, null, false);
		}

		public virtual CERepositoryResourceUserFavorite Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite, string saveComment, bool deepSave) 
		{
			return Save(AuthUserID, appSettings, RepositoryResourceUserFavorite, saveComment, null, deepSave);
		}

		public virtual CERepositoryResourceUserFavorite Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite, string saveComment, CConnectionTx cnnTx) 
		{
			return Save(AuthUserID, appSettings, RepositoryResourceUserFavorite, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Saves first, then archives the returned item, then commits, all on the one cnnTx, so a
		/// failure while writing the archive also rolls back the save. The archive is built from
		/// retItem, not from the argument, so it records the item as the data layer handed it back,
		/// including its TransactionID.
		/// </summary>
		public virtual CERepositoryResourceUserFavorite Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Overloads pass null here; whatever GetConnectionTx returns is the connection and
			// transaction used by every step below and closed in finally.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// SAVE: perform on single item
				CERepositoryResourceUserFavorite retItem = new CDARepositoryResourceUserFavorite().Save(AuthUserID, RepositoryResourceUserFavorite, cnnTx);

				// ARCHIVE: perform on single item
				if (((CERepositoryResourceUserFavoriteBase)retItem).ShouldArchive())
				{
					// The casts reach ShouldArchive and TransactionID through the base entity
					// type; TransactionID goes through ForceInt with 0 as its second argument, and
					// saveComment becomes the archive's comment.
					CEArchive archive = new CEArchive(retItem, CLibraryUtils.ForceInt(((CERepositoryResourceUserFavoriteBase)retItem).TransactionID,0), saveComment);
					// Runs on cnnTx, so the archive row commits or rolls back together with the
					// saved item.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base     
				}

				cnnTx.Commit();
				return retItem;
			}
			catch (Exception ex)
			{
				// Undoes both the save and any archive row written on this transaction before the
				// exception goes back to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close(); // note: this closes the connection is required, no matter whether transaction passed in or not
			}
		}
	
		#endregion

		#region Delete Methods

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite) 
        {
            Delete(AuthUserID, appSettings, RepositoryResourceUserFavorite, null);
        }

        /// <summary>
        /// Archives and logs the item before the data-access delete, while the entity still holds
        /// its values, and marks those archive rows with the fixed comment "Deleted". The archive
        /// save, the archive log and the delete share cnnTx and commit once at the end.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                // ARCHIVE: perform on single item
                if (((CERepositoryResourceUserFavoriteBase)RepositoryResourceUserFavorite).ShouldArchive())
				{ 
					CEArchive archive = new CEArchive(RepositoryResourceUserFavorite, CLibraryUtils.ForceInt(((CERepositoryResourceUserFavoriteBase)RepositoryResourceUserFavorite).TransactionID,0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base     
				}

				// LogEntity is not handed cnnTx, so the rollback below does not undo what it
				// writes; both logging calls get the same "Deleted" label ending in a backslash.
				CLibraryUtils.LogEntity(appSettings, RepositoryResourceUserFavorite, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceUserFavorite, "Deleted\\", true, cnnTx); // note: added flag (after new parameter), to log to archives table

				// DELETE: perform on main item
                new CDARepositoryResourceUserFavorite().Delete(AuthUserID, RepositoryResourceUserFavorite, cnnTx);

				// Reached only after the delete returns; if the delete throws, the archive rows
				// written on cnnTx above are rolled back with it.
				cnnTx.Commit();
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close(); // note: this closes the connection is required, no matter whether transaction passed in or not
			}
		}		
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorites RepositoryResourceUserFavorites)
        { 
            Delete(AuthUserID, appSettings, RepositoryResourceUserFavorites, null);
        }
		
        /// <summary>
        /// Archives and logs each item in turn, then deletes the whole collection with one
        /// data-access call and commits once. A failure on any item rolls back the archive rows of
        /// every earlier item. With an empty collection the loop does nothing, and the data-access
        /// Delete still runs on the empty collection before the commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceUserFavorites RepositoryResourceUserFavorites, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// ARCHIVE the collection
				foreach (CERepositoryResourceUserFavorite RepositoryResourceUserFavorite in RepositoryResourceUserFavorites)
				{
					// ARCHIVE: perform on single item
					if (((CERepositoryResourceUserFavoriteBase)RepositoryResourceUserFavorite).ShouldArchive())
					{
						CEArchive archive = new CEArchive(RepositoryResourceUserFavorite, CLibraryUtils.ForceInt(((CERepositoryResourceUserFavoriteBase)RepositoryResourceUserFavorite).TransactionID,0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base       
					}

                    CLibraryUtils.LogEntity(appSettings, RepositoryResourceUserFavorite, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceUserFavorite, "Deleted\\", true, cnnTx); // note: added flag, to log to archives table
				}

				// DELETE: perform on main item
				new CDARepositoryResourceUserFavorite().Delete(AuthUserID, RepositoryResourceUserFavorites, cnnTx);

				cnnTx.Commit();
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close(); // note: this closes the connection is required, no matter whether transaction passed in or not
			}
		}		
		
		#endregion

		#region Get Methods

    	/// <summary>
    	/// Reads one record by its two-part key; both parts are forwarded unchanged.
    	/// </summary>
    	public virtual CERepositoryResourceUserFavorite GetByPrimaryKey(int AuthUserID, int Resource_ID, int User_ID) 
        {
            return new CDARepositoryResourceUserFavorite().GetByPrimaryKey(AuthUserID, Resource_ID, User_ID);
		}

        public virtual CERepositoryResourceUserFavorite GetByPrimaryKey(int AuthUserID, int Resource_ID, int User_ID, bool Deep_Load) 
        {
            return new CDARepositoryResourceUserFavorite().GetByPrimaryKey(AuthUserID, Resource_ID, User_ID);
		}

		public virtual CERepositoryResourceUserFavorites GetByForeignKey(int AuthUserID, int Resource_ID, int User_ID) 
		{
			// Default listing for the key pair: sorted ascending on
			// RepositoryUser_UnmappedProperty, with 0 passed for both page size and page number.
			return new CDARepositoryResourceUserFavorite().GetByForeignKey(AuthUserID, Resource_ID, User_ID, enColRepositoryResourceUserFavorite.RepositoryUser_UnmappedProperty, true, 0, 0);
		}

		public virtual CERepositoryResourceUserFavorites GetByForeignKey(int AuthUserID, int Resource_ID, int User_ID, enColRepositoryResourceUserFavorite SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDARepositoryResourceUserFavorite().GetByForeignKey(AuthUserID, Resource_ID, User_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Keyword and paging come before the sort arguments here, the reverse of GetByForeignKey
		/// above; PageSize and PageNum are both int, so swapping them still compiles.
		/// </summary>
		public virtual CERepositoryResourceUserFavorites GetSearchByForeignKey(int AuthUserID, int Resource_ID, int User_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceUserFavorite SortColumn, bool SortAscending)
		{
			return new CDARepositoryResourceUserFavorite().GetSearchByForeignKey(AuthUserID, Resource_ID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CERepositoryResourceUserFavorites GetAll(int AuthUserID)
		{
			return new CDARepositoryResourceUserFavorite().GetAll(AuthUserID);
		}        

		/// <summary>
		/// Unlike GetSearchByForeignKey, this search takes no key and no sort column; the keyword
		/// and paging values pass straight through.
		/// </summary>
		public virtual CERepositoryResourceUserFavorites GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDARepositoryResourceUserFavorite().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
        /// <summary>
        /// TopNum reaches the data layer unchanged; no range check on zero or negative values is
        /// made here.
        /// </summary>
        public virtual CERepositoryResourceUserFavorites GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDARepositoryResourceUserFavorite().GetSearchTop(AuthUserID, Keyword, TopNum);
        }		
		
        #endregion

		#region Other Methods

		public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourceUserFavorite RepositoryResourceUserFavorite)
		{
			CValidationResult ret = new CValidationResult();

			return ret;
		}

		public virtual CERepositoryResourceUserFavorite PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryResourceUserFavorite().PerformActionSingle(AuthUserID, action);
		}

		public virtual CERepositoryResourceUserFavorites PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryResourceUserFavorite().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Passes null as the connection, while the overloads below hand on the caller's cnnTx.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new CDARepositoryResourceUserFavorite().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new CDARepositoryResourceUserFavorite().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) 
		{
			return new CDARepositoryResourceUserFavorite().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) 
		{
			return new CDARepositoryResourceUserFavorite().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		
        #endregion
    }

	#endregion
}
