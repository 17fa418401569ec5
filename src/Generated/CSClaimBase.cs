using System;
using System.Linq;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
	//This class is used to be the interface for all Claim saves, deletes and queries  
	public class CSClaimBase
	{

        #region Save Methods
        
        /// <summary>
        /// Save a Claim in the database via insert or update
        /// </summary>
        public virtual CEClaim Save(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, string saveComment) 
        {
            // Passes a null transaction and deepSave false, so the full overload obtains its own
            // transaction and commits it before returning.
            return Save(AuthUserID, appSettings, Claim, saveComment, null, false);
        }
        
        /// <summary>
        /// Save a Claim in the database via insert or update
        /// </summary>
        public virtual CEClaim Save(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, string saveComment, bool deepSave) 
        {
            // A null transaction makes the full overload obtain one through
            // CConnectionTx.GetConnectionTx.
            return Save(AuthUserID, appSettings, Claim, saveComment, null, deepSave);
        }
        
        /// <summary>
        /// Save a Claim in the database via insert or update but using a connection transaction
        /// </summary>
        public virtual CEClaim Save(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, string saveComment, CConnectionTx cnnTx) 
        {
            // deepSave defaults to false. The full overload does not read the flag, so the result
            // matches the other overloads.
            return Save(AuthUserID, appSettings, Claim, saveComment, cnnTx, false);
        }
        
        /// <summary>
        /// Save a Claim in the database via insert or update but using a connection transaction
        /// </summary>
        public virtual CEClaim Save(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, string saveComment, CConnectionTx cnnTx, bool deepSave) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // From here the record write, the archive write, the commit and the close all run
            // against the one cnnTx object.
            try 
            {
                
                //insert or update the record in the database
                Claim = (new CDAClaim()).Save(AuthUserID, Claim, cnnTx);
                
                //handle archiving
                if (Claim.ShouldArchive())
                {
                    // Built after the save so the archive holds the Claim as returned by CDAClaim,
                    // including its TransactionID. ForceInt gets 0 as its fallback value.
                    CEArchive archive = new CEArchive(Claim, CLibraryUtils.ForceInt(Claim.TransactionID, 0), saveComment);
                    // Runs on the same cnnTx, so the Claim and its archive entry commit together
                    // or roll back together.
                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
                }
                
                //commit the insert/update
                cnnTx.Commit();
                
                //return the saved Claim
                return Claim;
            }
            catch (Exception ex) 
            {
                // Any failure in the save or the archive undoes both writes.
                cnnTx.Rollback();
                // Rethrows so the caller still sees the failure after the rollback.
                throw ex;
            }
            finally 
            {
                // Runs on every path, so the connection is closed after both commit and rollback.
                cnnTx.Close();
            }            
        }

        #endregion
        
        #region Delete Methods
        
        /// <summary>
        /// Deletes a Claim in the database
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaim Claim) 
        {
            // A null transaction makes the full overload obtain one.
            Delete(AuthUserID, appSettings, Claim, null);
        }
        
        /// <summary>
        /// Deletes a Claim in the database but using a connection transaction
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, CConnectionTx cnnTx) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Archiving and logging happen before the delete so they can still read the Claim's
            // values. The delete comes last inside the transaction.
            try 
            {
                //handle archiving
                if (Claim.ShouldArchive()) 
                {
                	// Uses the fixed comment "Deleted" in place of a caller-supplied save comment.
                	CEArchive archive = new CEArchive(Claim, CLibraryUtils.ForceInt(Claim.TransactionID, 0), "Deleted");
                    // Written on cnnTx, so a failed delete rolls this archive entry back as well.
                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
                }
                
                //do the logging
                CLibraryUtils.LogEntity(appSettings, Claim, @"Deleted\");
                (new CSArchive()).LogArchives(AuthUserID, appSettings, Claim, @"Deleted\", true, cnnTx);
                
                //delete from the database
                (new CDAClaim()).Delete(AuthUserID, Claim, cnnTx);
                
                //commit the delete
                cnnTx.Commit();
            }
            catch (Exception ex) 
            {
                // Undoes the archive entry and the delete if any step throws. LogEntity is not
                // given cnnTx, so this rollback does not reach that call.
                cnnTx.Rollback();
                // Rethrows so the caller sees the failure.
                throw ex;
            }
            finally 
            {
                // Always closes the connection, after either commit or rollback.
                cnnTx.Close();
            }            
        }
        
        /// <summary>
        /// Deletes a list of Claims in the database
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaims Claims) 
        {
            // A null transaction makes the full overload obtain one.
            Delete(AuthUserID, appSettings, Claims, null);
        }
        
        /// <summary>
        /// Deletes a list of Claims in the database but using a connection transaction
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaims Claims, CConnectionTx cnnTx) 
        {
            //get connection transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Every Claim is archived and logged one at a time, then the whole list is removed in
            // a single call to CDAClaim. An empty list skips the loop, but the delete and commit
            // still run.
            try 
            {
                //do the logging
                foreach (CEClaim Claim in Claims) 
                {
	                //handle archiving
	                if (Claim.ShouldArchive())
	                {
	                	// Each Claim gets its own archive entry, using its own TransactionID with
	                	// 0 as the ForceInt fallback.
	                	CEArchive archive = new CEArchive(Claim, CLibraryUtils.ForceInt(Claim.TransactionID, 0), "Deleted");
	                    // All of the list's archive entries share cnnTx, so one failing Claim
	                    // rolls back the entries for every Claim.
	                    archive = (new CSArchive()).Save(AuthUserID, archive, "", cnnTx);
	                }
	                
	                // Logging runs per Claim before the shared delete, so every Claim is logged
	                // before any row is removed.
	                CLibraryUtils.LogEntity(appSettings, Claim, @"Deleted\");
	                (new CSArchive()).LogArchives(AuthUserID, appSettings, Claim, @"Deleted\", true, cnnTx);
                }
                //delete from the database
                (new CDAClaim()).Delete(AuthUserID, Claims, cnnTx);
                
                //commit the delete
                cnnTx.Commit();
            }
            catch (Exception ex) 
            {
                // A failure on any Claim or in the bulk delete undoes the whole batch.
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
        /// Gets a Claim from the database using a primary key
        /// </summary>
        public virtual CEClaim GetByPrimaryKey(int AuthUserID, int Claim_ID) 
        {
            // Only the key is passed on, so what comes back is decided by CDAClaim.
            return (new CDAClaim()).GetByPrimaryKey(AuthUserID,  Claim_ID);
        }
        /// <summary>
        /// Deep_Load is accepted but not passed on. This overload makes the same call as the
        /// two-argument one.
        /// </summary>
        public virtual CEClaim GetByPrimaryKey(int AuthUserID, int Claim_ID, bool Deep_Load) 
        {
            return (new CDAClaim()).GetByPrimaryKey(AuthUserID,  Claim_ID);
        }
        #endregion

        #region GetByForeignKey Methods

        /// <summary>
        /// Gets a Claim from the database using a foreign key
        /// </summary>
        public virtual CEClaims GetByForeignKey(int AuthUserID, int ClaimType_ID, int Badge_ID, int? ValueMessage_ID, int? Statement_ID, int FilterEditorGroupID, int IsRestrictedAccess) 
        {
            // ValueMessage_ID and Statement_ID are nullable and are passed as given. Sorting uses
            // the default column, ascending, with 0 for both page size and page number.
            return (new CDAClaim()).GetByForeignKey(AuthUserID,  ClaimType_ID,  Badge_ID,  ValueMessage_ID,  Statement_ID,  FilterEditorGroupID,  IsRestrictedAccess, default(enColClaim), true, 0, 0);
        }
        /// <summary>
        /// Gets a Claim from the database using a foreign key
        /// </summary>
        public virtual CEClaims GetByForeignKey(int AuthUserID, int ClaimType_ID, int Badge_ID, int? ValueMessage_ID, int? Statement_ID, int FilterEditorGroupID, int IsRestrictedAccess, enColClaim SortColumn, bool SortAscending, int PageSize, int PageNum) 
        {
            // All filter, sort and paging arguments are passed through unchanged.
            return (new CDAClaim()).GetByForeignKey(AuthUserID,  ClaimType_ID,  Badge_ID,  ValueMessage_ID,  Statement_ID,  FilterEditorGroupID,  IsRestrictedAccess, SortColumn, SortAscending, PageSize, PageNum);
        }

        #endregion
        
        #region GetSearchByForeignKey Methods
        /// <summary>
        /// Gets a Claim from the database using a foreign key
        /// </summary>
        public virtual CEClaims GetSearchByForeignKey(int AuthUserID, int ClaimType_ID, int Badge_ID, int? ValueMessage_ID, int? Statement_ID, int FilterEditorGroupID, int IsRestrictedAccess, string Keyword, int PageSize, int PageNum, enColClaim SortColumn, bool SortAscending) 
        {
            // Note that the argument order differs from GetByForeignKey: keyword and paging come
            // before the sort arguments.
            return (new CDAClaim()).GetSearchByForeignKey(AuthUserID,  ClaimType_ID,  Badge_ID,  ValueMessage_ID,  Statement_ID,  FilterEditorGroupID,  IsRestrictedAccess, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        #endregion
        
        #region GetAll Methods
        
        /// <summary>
        /// Gets the entire Claim table from the database
        /// </summary>
        public virtual CEClaims GetAll(int AuthUserID) 
        {
            // Loads every Claim row visible through the data layer, with no paging.
            return (new CDAClaim()).GetAll(AuthUserID);
        }
        
        #endregion
        
        #region GetSearch Methods
        
        /// <summary>
        /// Gets the list of Claims from the database using the search functionality
        /// </summary>
        public virtual CEClaims GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) 
        {
            // Keyword and paging are passed straight to the data layer, with no checks here.
            return (new CDAClaim()).GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        #endregion
        
        #region GetSearchTop Methods
        
        /// <summary>
        /// Gets the list of Claims from the database using the search functionality
        /// </summary>
        public virtual CEClaims GetSearchTop(int AuthUserID, string Keyword, int TopNum) 
        {
            // TopNum is passed through unchanged.
            return (new CDAClaim()).GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        
        #endregion

        #region Validate Methods

        /// <summary>
        /// Validates data before saving
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEClaim Claim)
        {
            // Nothing is added, so the result carries no validation errors for any Claim.
            CValidationResult validationresult = new CValidationResult();
            return validationresult;
        }

		#endregion
		
		#region PerformActionSingle Methods
        /// <summary>
        /// appSettings is accepted but not passed on.
        /// </summary>
        public virtual CEClaim PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
        {
            return (new CDAClaim()).PerformActionSingle(AuthUserID, action);
        }

        #endregion

		#region PerformActionMultiple Methods
    	/// <summary>
    	/// appSettings is not passed on.
    	/// </summary>
    	public virtual CEClaims PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaim()).PerformActionMultiple(AuthUserID, action);
		}

        #endregion

		#region PerformActionSingleCustom Methods
    	/// <summary>
    	/// Passes a null transaction to the data layer.
    	/// </summary>
    	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaim()).PerformActionSingleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// Performs a single custom action
        /// </summary>
    	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    	{
            return (new CDAClaim()).PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

        #endregion

		#region PerformActionMultipleCustom Methods
    	/// <summary>
    	/// Passes a null transaction to the data layer.
    	/// </summary>
    	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    	{
            return (new CDAClaim()).PerformActionMultipleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// Performs a multiple custom action
        /// </summary>
    	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    	{
            return (new CDAClaim()).PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

        #endregion
    }
}
