using System;
using System.Data.SqlClient;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities.Generated;
using Base.Business.Entities;

namespace Base.Business.Service.Generated
{
    /// <summary>
	/// Business Class for 'KeyOpinionLeader'
	/// </summary>
    public class CSKeyOpinionLeaderBase
    {
			#region Save Functions
        /// <summary>
        /// Saves this 'CEKeyOpinionLeader', using default CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <returns>An instance of CEKeyOpinionLeader as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, string saveComment)
        {
		    return Save(AuthUserID, appSettings, KeyOpinionLeader, saveComment, null, false);
        }

        
        /// <summary>
        /// Saves this 'CEKeyOpinionLeader', using default CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <param name="deepSave">Not used by this implementation.</param>
        /// <returns>An instance of CEKeyOpinionLeader as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, string saveComment, bool deepSave)
        {
		    return Save(AuthUserID, appSettings, KeyOpinionLeader, saveComment, null, deepSave);
        }
        
        
        /// <summary>
        /// Saves this 'CEKeyOpinionLeader', using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <param name="cnnTx">The CConnectionTx to use when saving.</param>
        /// <returns>An instance of CEKeyOpinionLeader as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, string saveComment, CConnectionTx cnnTx)
        {
		    return Save(AuthUserID, appSettings, KeyOpinionLeader, saveComment, cnnTx, false);
        }
        
        
        /// <summary>
        /// Saves this 'CEKeyOpinionLeader', using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
 		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
		/// <param name="cnnTx">The CConnectionTx to use when saving.</param>
        /// <param name="deepSave">Not used by this implementation.</param>
        /// <returns>An instance of CEKeyOpinionLeader as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			// Commit, Rollback and Close below all act on the object GetConnectionTx returns, even
			// when the caller supplied cnnTx, so the transaction ends inside this method.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			    // The record is saved before it is archived, so the archive reflects the returned
			    // entity and its TransactionID from the save.
			    CEKeyOpinionLeader KeyOpinionLeaderReturn = dAKeyOpinionLeader.Save(AuthUserID, KeyOpinionLeader, cnnTx);
			    // Only the returned entity's ShouldArchive decides whether an archive row is
			    // written.
			    if (KeyOpinionLeaderReturn.ShouldArchive())
			    {
					// TransactionID goes through ForceInt with 0 as the fallback argument;
					// saveComment travels with the archive entry.
					CEArchive archive = new CEArchive(KeyOpinionLeaderReturn, CLibraryUtils.ForceInt(KeyOpinionLeaderReturn.TransactionID, 0), saveComment);
					CSArchive archiveService = new CSArchive();
					// The archive save shares cnnTx with the record save, so a failure in either
					// one undoes both.
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}
			    // Commit is reached only after the save and any archive entry have both succeeded.
			    cnnTx.Commit();
			    return KeyOpinionLeaderReturn;
			} 
			catch(Exception eGeneral)
			{
				// Any exception from the save or the archive triggers a rollback of the whole unit
				// before it is passed on.
				cnnTx.Rollback();
				throw eGeneral;
			}
			finally
			{
				// Close runs after either Commit or Rollback, on every path.
				cnnTx.Close();
			}
        }

		#endregion
		
		#region Delete Functions
        /// <summary>
        /// Deletes this object from persistent storage, using default CConnectionTx.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader)
        {
			this.Delete(AuthUserID, appSettings, KeyOpinionLeader, null);	
        }
        
        
        /// <summary>
        /// Deletes this object from persistent storage, using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
        /// <param name="cnnTx">The CConnectionTx to use when deleting.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, CConnectionTx cnnTx)
        {
			// Archive, logging and delete share one cnnTx, so they commit or roll back together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    // The entity is archived as passed in, before its row is removed. The archive
			    // comment is fixed to "Deleted".
			    if (KeyOpinionLeader.ShouldArchive())
			    {
					CEArchive archive = new CEArchive(KeyOpinionLeader, CLibraryUtils.ForceInt(KeyOpinionLeader.TransactionID, 0), "Deleted");
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}
				// Logging runs before the delete, while the entity still holds its pre-delete
				// values.
				CLibraryUtils.LogEntity(appSettings, KeyOpinionLeader, "Deleted\\");
				CSArchive po_Archive = new CSArchive();
				// LogArchives takes cnnTx, so it is part of the same transaction as the delete.
				po_Archive.LogArchives(AuthUserID, appSettings, KeyOpinionLeader, "Deleted\\", true, cnnTx);
				CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
				// If this delete throws, the archive entry and archive log above are rolled back
				// as well.
				dAKeyOpinionLeader.Delete(AuthUserID, KeyOpinionLeader, cnnTx);
			    cnnTx.Commit();
			    return;
			} 
			catch(Exception eGeneral)
			{
				cnnTx.Rollback();
				throw eGeneral;
			}
			finally
			{
				cnnTx.Close();
			}	
        }

		/// <summary>
        /// Deletes these objects from persistent storage, using default CConnectionTx.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeaders">The Key Opinion Leaders to delete.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaders KeyOpinionLeaders)
        {
			this.Delete(AuthUserID, appSettings, KeyOpinionLeaders, null);
        }
        
        /// <summary>
        /// Deletes these objects from persistent storage, using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="KeyOpinionLeaders">The Key Opinion Leaders to delete.</param>
        /// <param name="cnnTx">The CConnectionTx to use when deleting.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaders KeyOpinionLeaders, CConnectionTx cnnTx)
        {
			// The whole collection is deleted in one transaction; one failing item undoes the work
			// for all items.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
		    		
			    // Archiving and logging happen per item, but the rows are deleted in one call
			    // after the loop.
			    foreach (CEKeyOpinionLeader KeyOpinionLeader in KeyOpinionLeaders)
			    {
				    // ShouldArchive is evaluated per item, so only some items in the collection
				    // may get archive rows.
				    if (KeyOpinionLeader.ShouldArchive())
				    {
						CEArchive archive = new CEArchive(KeyOpinionLeader, CLibraryUtils.ForceInt(KeyOpinionLeader.TransactionID, 0), "Deleted");
						CSArchive archiveService = new CSArchive();
						archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
					}
					// For an empty collection this loop does nothing, yet the data-access delete
					// and Commit still run.
					CLibraryUtils.LogEntity(appSettings, KeyOpinionLeader, "Deleted\\");
					CSArchive po_Archive = new CSArchive();
					po_Archive.LogArchives(AuthUserID, appSettings, KeyOpinionLeader, "Deleted\\", true, cnnTx);
				}

				CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
				// The collection is deleted in one call, only after every item has been archived
				// and logged.
				dAKeyOpinionLeader.Delete(AuthUserID, KeyOpinionLeaders, cnnTx);
			    cnnTx.Commit();
			} 
			catch(Exception eGeneral)
			{
				// A failure on any item rolls back the archive, log and delete work for every
				// item.
				cnnTx.Rollback();
				throw eGeneral;
			}
			finally
			{
				cnnTx.Close();
			}
        }
		#endregion
		
		#region Retrieval Functions

		/// <summary>
        /// Retrieves an object of the 'CEKeyOpinionLeader' type, using the primary key of the object.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="KeyOpinionLeader_ID">The Key Opinion Leader ID.</param>
		/// <returns>A CEKeyOpinionLeader object with the supplied IDvalue.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID)
        {
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            CEKeyOpinionLeader KeyOpinionLeader = dAKeyOpinionLeader.GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID);
			return KeyOpinionLeader;
		}
        
        /// <summary>
        /// Retrieves an object of the 'CEKeyOpinionLeader' type, using the primary key of the object.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="KeyOpinionLeader_ID">The ID used to capture this object.</param>
		/// <param name="Deep_Load">Not used by this implementation.</param>
        /// <returns>A CEKeyOpinionLeader object with the supplied IDvalue.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, bool Deep_Load)
        {
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            // Deep_Load does not change the call; the result is the same as the two-argument
            // overload.
            CEKeyOpinionLeader KeyOpinionLeader = dAKeyOpinionLeader.GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID);
			return KeyOpinionLeader;
		}


        /// <summary>
        /// Retrieves objects of the 'CEKeyOpinionLeader' type, using the foreign key of the object and acts according to the specified parameters.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Company_User_ID">The ID of the user performing the query.</param>
		/// <param name="Search">Text to match against the search results.</param>
		/// <param name="HasDevelopmentPlan">Specifies whether to return Keyoption Leaders containing Development Plans or not.</param>
		/// <returns>>An enumeration of CEKeyOpinionLeader objects corresponding the object passed into the function.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeaders GetByForeignKey(int AuthUserID, System.Nullable<int> Company_User_ID, string Search, int HasDevelopmentPlan)
        {
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// Defaults are sorting by KeyOpinionLeader_ID ascending, with 0 for both PageSize and
			// PageNum. How 0 is treated is decided by the data layer.
			return dAKeyOpinionLeader.GetByForeignKey(AuthUserID, Company_User_ID, Search, HasDevelopmentPlan, enColKeyOpinionLeader.KeyOpinionLeader_ID, true, 0, 0);
        }
        
        
        /// <summary>
        /// Retrieves objects of the 'CEKeyOpinionLeader' type, using the foreign key of the object and acts according to the specified parameters.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Company_User_ID">The ID of the user performing the query.</param>
		/// <param name="Search">Text to match against the search results.</param>
		/// <param name="HasDevelopmentPlan">Specifies whether to return Keyoption Leaders containing Development Plans or not.</param>
		/// <param name="SortColumn">Sorts the returned 'CEKeyOpinionLeader' objects based on the specified 'enColKeyOpinionLeader'.</param>
		/// <param name="SortAscending">Sort key in ascending order if true, otherwise sort in descending order.</param>
		/// <param name="PageSize">The number of results to be returned for a single page.</param>
		/// <param name="PageNum">Will return the corresponding page of search results.</param>
		/// <returns>>An enumeration of CEKeyOpinionLeader objects corresponding the object passed into the function.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeaders GetByForeignKey(int AuthUserID, System.Nullable<int> Company_User_ID, string Search, int HasDevelopmentPlan, enColKeyOpinionLeader SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// Company_User_ID may be null and is forwarded as is. HasDevelopmentPlan is an int,
			// not a bool.
			return dAKeyOpinionLeader.GetByForeignKey(AuthUserID, Company_User_ID, Search, HasDevelopmentPlan, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        

	

       
        /// <summary>
        /// Returns a collection of CEKeyOpinionLeader objects, enforcing paged results.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Company_User_ID">The ID of the user performing the query.</param>
		/// <param name="Search">Text to match against the search results.</param>
		/// <param name="HasDevelopmentPlan">Specifies whether to return Keyoption Leaders containing Development Plans or not.</param>
		/// <param name="Keyword">Text to match against the search results.</param>
		/// <param name="PageSize">The number of results to be returned for a single page.</param>
		/// <param name="PageNum">Will return the corresponding page of search results.</param>
		/// <param name="SortColumn">Sorts the returned 'CEKeyOpinionLeader' objects based on the specified 'enColKeyOpinionLeader'.</param>
		/// <param name="SortAscending">Sort key in ascending order if true, otherwise sort in descending order.</param>
        /// <returns>A CEKeyOpinionLeaders collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEKeyOpinionLeaders GetSearchByForeignKey(int AuthUserID, System.Nullable<int> Company_User_ID, string Search, int HasDevelopmentPlan, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeader SortColumn, bool SortAscending)
        {
            CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            // Paging comes before sorting in this argument list, the reverse of GetByForeignKey.
            // Search and Keyword are separate arguments.
            return dAKeyOpinionLeader.GetSearchByForeignKey(AuthUserID, Company_User_ID, Search, HasDevelopmentPlan, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
        

       
 		
        /// <summary>
        /// Returns a collection of CEKeyOpinionLeader objects, using no paging.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <returns>A CEKeyOpinionLeaders collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEKeyOpinionLeaders GetAll(int AuthUserID)
        {
            CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            // Goes straight to the data layer, with no paging or filtering added here.
            return dAKeyOpinionLeader.GetAll(AuthUserID);
        }
        
        /// <summary>
        /// Returns a collection of CEKeyOpinionLeader objects, enforcing paged results.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Keyword">Text to match against the search results.</param>
        /// <param name="PageSize">The number of results to be returned for a single page.</param>
        /// <param name="PageNum">Will return the corresponding page of search results.</param>
        /// <returns>A CEKeyOpinionLeaders collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEKeyOpinionLeaders GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            // Keyword and the paging values are forwarded with no range checks.
            return dAKeyOpinionLeader.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// Returns a collection of CEKeyOpinionLeader objects.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <param name="Keyword">Text to match against the search results.</param>
        /// <param name="TopNum">The number of results to be returned as the top 'N'.</param>
        /// <returns>A CEKeyOpinionLeaders collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEKeyOpinionLeaders GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
            // TopNum is not checked here, so zero or negative values are handled only by the data
            // layer.
            return dAKeyOpinionLeader.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		#endregion
		
		#region Validation

        /// <summary>
        /// Validates the object with the 'CEKeyOpinionLeader' set of business rules.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <param name="KeyOpinionLeader">The Key Opinion Leader.</param>
        /// <returns>A 'CValidationResult' object containing information concerning the validation of the object.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEKeyOpinionLeader KeyOpinionLeader)
        {
			// No rules are checked and the result is always empty. Save does not call this method.
			CValidationResult validation = new CValidationResult();
			return validation;
        }

		#endregion
		
		#region Custom Functions
		/// <summary>
		/// Performs the supplied aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The CEKeyOpinionLeader returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEKeyOpinionLeader PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// No connection is passed, so the action does not join a caller's transaction.
			return dAKeyOpinionLeader.PerformActionSingle(AuthUserID, action);
		}
		

		  	/// <summary>
		/// Performs the supplied aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The CEKeyOpinionLeaders collection returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEKeyOpinionLeaders PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// Returns a collection; no transaction is opened or committed here.
			return dAKeyOpinionLeader.PerformActionMultiple(AuthUserID, action);
		}


		/// <summary>
		/// Performs the supplied custom aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The entity returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// null is passed as the connection, which leaves connection handling to the data
			// layer.
			return dAKeyOpinionLeader.PerformActionSingleCustom(AuthUserID, action, null);
		}
		

		  	/// <summary>
		/// Performs the supplied custom aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The entities returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// null is passed as the connection, as in the single-entity overload above.
			return dAKeyOpinionLeader.PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs the supplied custom aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <param name="cnnTx">The CConnectionTx to use when performing the action.</param>
		/// <returns>The entity returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// The caller's cnnTx is forwarded and never committed, rolled back or closed here, so
			// the caller still owns it.
			return dAKeyOpinionLeader.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		

		  	/// <summary>
		/// Performs the supplied custom aciton on this 'CEKeyOpinionLeader' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <param name="cnnTx">The CConnectionTx to use when performing the action.</param>
		/// <returns>The entities returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAKeyOpinionLeader dAKeyOpinionLeader = new CDAKeyOpinionLeader();
			// The caller's cnnTx is forwarded without being committed or closed; the caller keeps
			// ownership of it.
			return dAKeyOpinionLeader.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion

    }
}
