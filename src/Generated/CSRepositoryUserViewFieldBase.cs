/*
 * Business-layer operations for user view field records, keyed by View_ID and Field_ID. Every call
 * is delegated to a newly created CDARepositoryUserViewField. Saving and deleting also run archive
 * and log steps inside one CConnectionTx, which is committed on success, rolled back with the
 * exception rethrown on failure, and closed in finally. Short overloads supply null for the
 * transaction and false for deepSave before reaching the longest overload. Lookups and custom
 * actions go straight to the data layer without a transaction here.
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
	#region CSRepositoryUserViewFieldBaseBase Class

    /// <summary>
    /// Has no fields: each method creates its own CDARepositoryUserViewField or CSArchive, so no
    /// state is kept between calls, and all members are virtual so a derived class can override
    /// them.
    /// </summary>
    public class CSRepositoryUserViewFieldBase
    {
		#region Save Methods

		/// <summary>
		/// Supplies null for cnnTx and false for deepSave and ends in the six-argument Save; the
		/// next two overloads fill in the other missing argument the same way.
		/// </summary>
		public virtual CERepositoryUserViewField Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField, string saveComment) 
		{
			return Save(AuthUserID, appSettings, RepositoryUserViewField, saveComment, null, false);
		}

		public virtual CERepositoryUserViewField Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField, string saveComment, bool deepSave) 
		{
			return Save(AuthUserID, appSettings, RepositoryUserViewField, saveComment, null, deepSave);
		}

		public virtual CERepositoryUserViewField Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField, string saveComment, CConnectionTx cnnTx) 
		{
			return Save(AuthUserID, appSettings, RepositoryUserViewField, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Order is save, then archive of the returned item, then commit, all on one cnnTx, so an
		/// archive failure undoes the save too. Archiving retItem rather than the argument keeps
		/// the archive in line with what the data layer returned, TransactionID included.
		/// </summary>
		public virtual CERepositoryUserViewField Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// A null from the overloads ends up here; the connection this returns serves every
			// step below and is closed in finally.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// SAVE: perform on single item
				CERepositoryUserViewField retItem = new CDARepositoryUserViewField().Save(AuthUserID, RepositoryUserViewField, cnnTx);

				// ARCHIVE: perform on single item
				if (((CERepositoryUserViewFieldBase)retItem).ShouldArchive())
				{
					// ShouldArchive and TransactionID are called through the cast to the base
					// entity type; ForceInt receives TransactionID with 0 as its second argument,
					// and saveComment is stored as the archive comment.
					CEArchive archive = new CEArchive(retItem, CLibraryUtils.ForceInt(((CERepositoryUserViewFieldBase)retItem).TransactionID,0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base     
				}

				cnnTx.Commit();
				return retItem;
			}
			catch (Exception ex)
			{
				// Rolls back the saved row and any archive row written on this transaction, then
				// passes the exception up.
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField) 
        {
            Delete(AuthUserID, appSettings, RepositoryUserViewField, null);
        }

        /// <summary>
        /// Archive and log steps come before the data-access delete, so the archive is built while
        /// the entity still carries its values, with "Deleted" as its comment. All transactional
        /// steps share cnnTx and are committed together.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewField RepositoryUserViewField, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                // ARCHIVE: perform on single item
                if (((CERepositoryUserViewFieldBase)RepositoryUserViewField).ShouldArchive())
				{ 
					CEArchive archive = new CEArchive(RepositoryUserViewField, CLibraryUtils.ForceInt(((CERepositoryUserViewFieldBase)RepositoryUserViewField).TransactionID,0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base     
				}

				// No cnnTx is passed to LogEntity, so its output is outside the rollback below;
				// both log calls use the same "Deleted" label with a trailing backslash.
				CLibraryUtils.LogEntity(appSettings, RepositoryUserViewField, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryUserViewField, "Deleted\\", true, cnnTx); // note: added flag (after new parameter), to log to archives table

				// DELETE: perform on main item
                new CDARepositoryUserViewField().Delete(AuthUserID, RepositoryUserViewField, cnnTx);

				// Runs only after the delete succeeds; a throwing delete rolls back the archive
				// rows written above on cnnTx.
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
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewFields RepositoryUserViewFields)
        { 
            Delete(AuthUserID, appSettings, RepositoryUserViewFields, null);
        }
		
        /// <summary>
        /// Each field is archived and logged separately, then the collection is deleted in a single
        /// data-access call with one commit. An exception on any item rolls back archive rows from
        /// the earlier ones. An empty collection skips the loop, yet the data-access Delete is
        /// still called before commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViewFields RepositoryUserViewFields, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// ARCHIVE the collection
				foreach (CERepositoryUserViewField RepositoryUserViewField in RepositoryUserViewFields)
				{
					// ARCHIVE: perform on single item
					if (((CERepositoryUserViewFieldBase)RepositoryUserViewField).ShouldArchive())
					{
						CEArchive archive = new CEArchive(RepositoryUserViewField, CLibraryUtils.ForceInt(((CERepositoryUserViewFieldBase)RepositoryUserViewField).TransactionID,0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx); // if not identically named method in specific class, this calls base       
					}

                    CLibraryUtils.LogEntity(appSettings, RepositoryUserViewField, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryUserViewField, "Deleted\\", true, cnnTx); // note: added flag, to log to archives table
				}

				// DELETE: perform on main item
				new CDARepositoryUserViewField().Delete(AuthUserID, RepositoryUserViewFields, cnnTx);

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
    	/// Fetches a single record by View_ID and Field_ID, forwarded as given.
    	/// </summary>
    	public virtual CERepositoryUserViewField GetByPrimaryKey(int AuthUserID, int View_ID, int Field_ID) 
        {
            return new CDARepositoryUserViewField().GetByPrimaryKey(AuthUserID, View_ID, Field_ID);
		}

        public virtual CERepositoryUserViewField GetByPrimaryKey(int AuthUserID, int View_ID, int Field_ID, bool Deep_Load) 
        {
            return new CDARepositoryUserViewField().GetByPrimaryKey(AuthUserID, View_ID, Field_ID);
		}

		public virtual CERepositoryUserViewFields GetByForeignKey(int AuthUserID, int View_ID, int Field_ID) 
		{
			// Default listing sorts ascending on RepositoryField_UnmappedProperty and passes 0 for
			// page size and page number.
			return new CDARepositoryUserViewField().GetByForeignKey(AuthUserID, View_ID, Field_ID, enColRepositoryUserViewField.RepositoryField_UnmappedProperty, true, 0, 0);
		}

		public virtual CERepositoryUserViewFields GetByForeignKey(int AuthUserID, int View_ID, int Field_ID, enColRepositoryUserViewField SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDARepositoryUserViewField().GetByForeignKey(AuthUserID, View_ID, Field_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Argument order here is keyword, paging, then sort, unlike GetByForeignKey; PageSize and
		/// PageNum are both int, so a swap compiles without error.
		/// </summary>
		public virtual CERepositoryUserViewFields GetSearchByForeignKey(int AuthUserID, int View_ID, int Field_ID, string Keyword, int PageSize, int PageNum, enColRepositoryUserViewField SortColumn, bool SortAscending)
		{
			return new CDARepositoryUserViewField().GetSearchByForeignKey(AuthUserID, View_ID, Field_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CERepositoryUserViewFields GetAll(int AuthUserID)
		{
			return new CDARepositoryUserViewField().GetAll(AuthUserID);
		}        

		public virtual CERepositoryUserViewFields GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDARepositoryUserViewField().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
        /// <summary>
        /// TopNum is handed on untouched; zero or negative values are not checked here.
        /// </summary>
        public virtual CERepositoryUserViewFields GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDARepositoryUserViewField().GetSearchTop(AuthUserID, Keyword, TopNum);
        }		
		
        #endregion

		#region Other Methods

		public virtual CValidationResult Validate(int AuthUserID, CERepositoryUserViewField RepositoryUserViewField)
		{
			CValidationResult ret = new CValidationResult();

			return ret;
		}

		public virtual CERepositoryUserViewField PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryUserViewField().PerformActionSingle(AuthUserID, action);
		}

		public virtual CERepositoryUserViewFields PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryUserViewField().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Supplies null for the connection; the overloads below forward the caller's cnnTx
		/// instead.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new CDARepositoryUserViewField().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new CDARepositoryUserViewField().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) 
		{
			return new CDARepositoryUserViewField().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) 
		{
			return new CDARepositoryUserViewField().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		
        #endregion
    }

	#endregion
}
