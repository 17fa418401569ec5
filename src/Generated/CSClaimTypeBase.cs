using System;
using System.Linq;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
	//This class is used to be the interface for all ClaimType saves, deletes and queries  
	public class CSClaimTypeBase
	{

        #region Save Methods
        
        /// <summary>
        /// Save a ClaimType in the database via insert or update
        /// </summary>
        public virtual CEClaimType Save(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType, string saveComment) 
        {
            // Passes a null transaction and deepSave false, so the full overload obtains its own
            // transaction and commits it before returning.
            return Save(AuthUserID, appSettings, ClaimType, saveComment, null, false);
        }
        
        /// <summary>
        /// Save a ClaimType in the database via insert or update
        /// </summary>
        public virtual CEClaimType Save(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType, string saveComment, bool deepSave) 
        {
            // A null transaction makes the full overload obtain one through
            // CConnectionTx.GetConnectionTx.
            return Save(AuthUserID, appSettings, ClaimType, saveComment, null, deepSave);
        }
        
        /// <summary>
        /// Save a ClaimType in the database via insert or update but using a connection transaction
        /// </summary>
        public virtual CEClaimType Save(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType, string saveComment, CConnectionTx cnnTx) 
        {
            // deepSave defaults to false. The full overload does not read the flag, so the result
            // matches the other overloads.
            return Save(AuthUserID, appSettings, ClaimType, saveComment, cnnTx, false);
        }
        
        /// <summary>
        /// Save a ClaimType in the database via insert or update but using a connection transaction
        /// </summary>
        public virtual CEClaimType Save(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType, string saveComment, CConnectionTx cnnTx, bool deepSave) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // From here the record write, the archive write, the commit and the close all run
            // against the one cnnTx object.
            try 
            {
                
                //insert or update the record in the database
                ClaimType = (new CDAClaimType()).Save(AuthUserID, ClaimType, cnnTx);
                
                //handle archiving
                if (ClaimType.ShouldArchive())
                {
                    // Built after the save so the archive holds the values the data layer
                    // returned, including TransactionID. ForceInt gets 0 as its fallback value for
                    // TransactionID.
                    CEArchive archive = new CEArchive(ClaimType, CLibraryUtils.ForceInt(ClaimType.TransactionID, 0), saveComment);
                    // Runs on the same cnnTx, so the record and its archive entry commit together
                    // or roll back together.
                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
                }
                
                //commit the insert/update
                cnnTx.Commit();
                
                //return the saved ClaimType
                return ClaimType;
            }
            catch (Exception ex) 
            {
                // Any failure in the save or the archive undoes both writes before the exception
                // goes back to the caller.
                cnnTx.Rollback();
                // Rethrows so the caller still sees the failure after the rollback.
                throw ex;
            }
            finally 
            {
                // Runs on success and on failure, so the connection is closed after both commit
                // and rollback.
                cnnTx.Close();
            }            
        }

        #endregion
        
        #region Delete Methods
        
        /// <summary>
        /// Deletes a ClaimType in the database
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType) 
        {
            // A null transaction makes the full overload obtain one through
            // CConnectionTx.GetConnectionTx.
            Delete(AuthUserID, appSettings, ClaimType, null);
        }
        
        /// <summary>
        /// Deletes a ClaimType in the database but using a connection transaction
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimType ClaimType, CConnectionTx cnnTx) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Archiving and logging happen before the delete so they can still read the entity's
            // values. The delete itself comes last inside the transaction.
            try 
            {
                //handle archiving
                if (ClaimType.ShouldArchive()) 
                {
                	// Uses the fixed comment "Deleted" in place of a caller-supplied save comment.
                	CEArchive archive = new CEArchive(ClaimType, CLibraryUtils.ForceInt(ClaimType.TransactionID, 0), "Deleted");
                    // Written on cnnTx, so a failed delete also rolls this archive entry back.
                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
                }
                
                //do the logging
                CLibraryUtils.LogEntity(appSettings, ClaimType, @"Deleted\");
                (new CSArchive()).LogArchives(AuthUserID, appSettings, ClaimType, @"Deleted\", true, cnnTx);
                
                //delete from the database
                (new CDAClaimType()).Delete(AuthUserID, ClaimType, cnnTx);
                
                //commit the delete
                cnnTx.Commit();
            }
            catch (Exception ex) 
            {
                // Undoes the archive entries and the delete if any step throws. LogEntity is not
                // given cnnTx, so this rollback does not reach that call.
                cnnTx.Rollback();
                // Rethrows so the caller sees the failure.
                throw ex;
            }
            finally 
            {
                // Always closes the transaction's connection, whether the delete committed or
                // rolled back.
                cnnTx.Close();
            }            
        }
        
        /// <summary>
        /// Deletes a list of ClaimTypes in the database
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimTypes ClaimTypes) 
        {
            // A null transaction makes the full overload obtain one.
            Delete(AuthUserID, appSettings, ClaimTypes, null);
        }
        
        /// <summary>
        /// Deletes a list of ClaimTypes in the database but using a connection transaction
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimTypes ClaimTypes, CConnectionTx cnnTx) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Every item is archived and logged one at a time, then the whole list is removed in a
            // single data-layer call. An empty list skips the loop, but the delete and commit
            // still run.
            try 
            {
                //do the logging
                foreach (CEClaimType ClaimType in ClaimTypes) 
                {
	                //handle archiving
	                if (ClaimType.ShouldArchive())
	                {
	                	// Each item gets its own archive entry, using the item's own TransactionID
	                	// with 0 as the ForceInt fallback.
	                	CEArchive archive = new CEArchive(ClaimType, CLibraryUtils.ForceInt(ClaimType.TransactionID, 0), "Deleted");
	                    // All of the list's archive entries share cnnTx, so one failing item rolls
	                    // back the entries for every item.
	                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
	                }
	                
	                // Logging runs per item before the shared delete, so every item is logged
	                // before any row is removed.
	                CLibraryUtils.LogEntity(appSettings, ClaimType, @"Deleted\");
	                (new CSArchive()).LogArchives(AuthUserID, appSettings, ClaimType, @"Deleted\", true, cnnTx);
                }
                //delete from the database
                (new CDAClaimType()).Delete(AuthUserID, ClaimTypes, cnnTx);
                
                //commit the delete
                cnnTx.Commit();
            }
            catch (Exception ex) 
            {
                // A failure on any item or in the bulk delete undoes the whole batch.
                cnnTx.Rollback();
                // Rethrows after the rollback so the caller sees the failure.
                throw ex;
            }
            finally 
            {
                // Always closes the connection, after either commit or rollback.
                cnnTx.Close();
            }            
        }
    

        #endregion

        #region GetByPrimaryKey Methods
        /// <summary>
        /// Gets a ClaimType from the database using a primary key
        /// </summary>
        public virtual CEClaimType GetByPrimaryKey(int AuthUserID, int ClaimType_ID) 
        {
            // Only the key is passed on, so what comes back is decided by CDAClaimType.
            return (new CDAClaimType()).GetByPrimaryKey(AuthUserID,  ClaimType_ID);
        }
        /// <summary>
        /// Deep_Load is accepted but not passed on. This overload makes the same call as the
        /// two-argument one.
        /// </summary>
        public virtual CEClaimType GetByPrimaryKey(int AuthUserID, int ClaimType_ID, bool Deep_Load) 
        {
            return (new CDAClaimType()).GetByPrimaryKey(AuthUserID,  ClaimType_ID);
        }
        #endregion

        #region GetByForeignKey Methods

        /// <summary>
        /// Gets a ClaimType from the database using a foreign key
        /// </summary>
        public virtual CEClaimTypes GetByForeignKey(int AuthUserID, int IsRestrictedAccess) 
        {
            // Uses the default sort column, ascending order, and 0 for both page size and page
            // number.
            return (new CDAClaimType()).GetByForeignKey(AuthUserID,  IsRestrictedAccess, default(enColClaimType), true, 0, 0);
        }
        /// <summary>
        /// Gets a ClaimType from the database using a foreign key
        /// </summary>
        public virtual CEClaimTypes GetByForeignKey(int AuthUserID, int IsRestrictedAccess, enColClaimType SortColumn, bool SortAscending, int PageSize, int PageNum) 
        {
            // Sort and paging arguments are passed through unchanged. Their meaning is decided by
            // the data layer.
            return (new CDAClaimType()).GetByForeignKey(AuthUserID,  IsRestrictedAccess, SortColumn, SortAscending, PageSize, PageNum);
        }

        #endregion
        
        #region GetSearchByForeignKey Methods
        /// <summary>
        /// Gets a ClaimType from the database using a foreign key
        /// </summary>
        public virtual CEClaimTypes GetSearchByForeignKey(int AuthUserID, int IsRestrictedAccess, string Keyword, int PageSize, int PageNum, enColClaimType SortColumn, bool SortAscending) 
        {
            // Note that the argument order differs from GetByForeignKey: keyword and paging come
            // before the sort arguments.
            return (new CDAClaimType()).GetSearchByForeignKey(AuthUserID,  IsRestrictedAccess, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        #endregion
        
        #region GetAll Methods
        
        /// <summary>
        /// Gets the entire ClaimType table from the database
        /// </summary>
        public virtual CEClaimTypes GetAll(int AuthUserID) 
        {
            // Loads every ClaimType row visible through the data layer, with no paging.
            return (new CDAClaimType()).GetAll(AuthUserID);
        }
        
        #endregion
        
        #region GetSearch Methods
        
        /// <summary>
        /// Gets the list of ClaimTypes from the database using the search functionality
        /// </summary>
        public virtual CEClaimTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) 
        {
            // Keyword and paging are passed straight to the data layer, with no checks here.
            return (new CDAClaimType()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        #endregion
        
        #region GetSearchTop Methods
        
        /// <summary>
        /// Gets the list of ClaimTypes from the database using the search functionality
        /// </summary>
        public virtual CEClaimTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum) 
        {
            // TopNum is passed through unchanged.
            return (new CDAClaimType()).GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        
        #endregion

        #region Validate Methods

        /// <summary>
        /// Validates data before saving
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEClaimType ClaimType)
        {
            // Nothing is added, so the result carries no validation errors for any input.
            CValidationResult validationresult = new CValidationResult();
            return validationresult;
        }

		#endregion
		
		#region PerformActionSingle Methods
        /// <summary>
        /// appSettings is accepted but not passed on. Only the user id and the action reach the
        /// data layer.
        /// </summary>
        public virtual CEClaimType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
        {
            return (new CDAClaimType()).PerformActionSingle(AuthUserID, action);
        }

        #endregion

		#region PerformActionMultiple Methods
    	/// <summary>
    	/// appSettings is not passed on.
    	/// </summary>
    	public virtual CEClaimTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaimType()).PerformActionMultiple(AuthUserID, action);
		}

        #endregion

		#region PerformActionSingleCustom Methods
    	/// <summary>
    	/// Passes a null transaction to the data layer.
    	/// </summary>
    	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaimType()).PerformActionSingleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// Performs a single custom action
        /// </summary>
    	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    	{
            return (new CDAClaimType()).PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

        #endregion

		#region PerformActionMultipleCustom Methods
    	/// <summary>
    	/// Passes a null transaction to the data layer.
    	/// </summary>
    	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaimType()).PerformActionMultipleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// Performs a multiple custom action
        /// </summary>
    	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    	{
            return (new CDAClaimType()).PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

        #endregion
    }
}
