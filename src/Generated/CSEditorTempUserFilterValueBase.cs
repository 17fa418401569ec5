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
	/// Business Class for 'EditorTempUserFilterValue'
	/// </summary>
    public class CSEditorTempUserFilterValueBase
    {
			#region Save Functions
        /// <summary>
        /// Saves this 'CEEditorTempUserFilterValue', using default CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <returns>An instance of CEEditorTempUserFilterValue as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue Save(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue, string saveComment)
        {
		    return Save(AuthUserID, appSettings, EditorTempUserFilterValue, saveComment, null, false);
        }

        
        /// <summary>
        /// Saves this 'CEEditorTempUserFilterValue', using default CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <param name="deepSave">Not used by this implementation.</param>
        /// <returns>An instance of CEEditorTempUserFilterValue as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue Save(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue, string saveComment, bool deepSave)
        {
		    return Save(AuthUserID, appSettings, EditorTempUserFilterValue, saveComment, null, deepSave);
        }
        
        
        /// <summary>
        /// Saves this 'CEEditorTempUserFilterValue', using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
        /// <param name="cnnTx">The CConnectionTx to use when saving.</param>
        /// <returns>An instance of CEEditorTempUserFilterValue as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue Save(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue, string saveComment, CConnectionTx cnnTx)
        {
		    return Save(AuthUserID, appSettings, EditorTempUserFilterValue, saveComment, cnnTx, false);
        }
        
        
        /// <summary>
        /// Saves this 'CEEditorTempUserFilterValue', using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>		
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
 		/// <param name="saveComment">A comment concerning the modification that will be archived.</param>
		/// <param name="cnnTx">The CConnectionTx to use when saving.</param>
        /// <param name="deepSave">Not used by this implementation.</param>
        /// <returns>An instance of CEEditorTempUserFilterValue as saved.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CConcurrencyException" />
		/// <exception cref="CValidationException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue Save(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			// Commit, Rollback and Close below all act on whatever GetConnectionTx returns here,
			// including when the caller supplied cnnTx, so the transaction ends inside this method
			// either way.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			    // The record is written before the archive entry so that the archive is built from
			    // the returned entity, with the TransactionID the save produced rather than the
			    // one the caller sent in.
			    CEEditorTempUserFilterValue EditorTempUserFilterValueReturn = dAEditorTempUserFilterValue.Save(AuthUserID, EditorTempUserFilterValue, cnnTx);
			    // The returned entity decides whether an archive row is written; when
			    // ShouldArchive is false, only the record itself is saved.
			    if (EditorTempUserFilterValueReturn.ShouldArchive())
			    {
					// TransactionID goes through ForceInt with 0 as the fallback argument, and
					// saveComment is stored with the archive entry.
					CEArchive archive = new CEArchive(EditorTempUserFilterValueReturn, CLibraryUtils.ForceInt(EditorTempUserFilterValueReturn.TransactionID, 0), saveComment);
					CSArchive archiveService = new CSArchive();
					// The archive uses the same cnnTx as the record save, so a failure here rolls
					// back the saved record too.
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}
			    // Commit happens only after both the save and the optional archive succeed; the
			    // caller gets the entity only once both are durable.
			    cnnTx.Commit();
			    return EditorTempUserFilterValueReturn;
			} 
			catch(Exception eGeneral)
			{
				// Any failure in the save or the archive rolls back the whole unit before the
				// exception is passed on.
				cnnTx.Rollback();
				throw eGeneral;
			}
			finally
			{
				// Close runs on success and on failure alike, after Commit or Rollback has already
				// run.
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
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue)
        {
			this.Delete(AuthUserID, appSettings, EditorTempUserFilterValue, null);	
        }
        
        
        /// <summary>
        /// Deletes this object from persistent storage, using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
        /// <param name="cnnTx">The CConnectionTx to use when deleting.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValue EditorTempUserFilterValue, CConnectionTx cnnTx)
        {
			// The archive, the logs and the delete all share this one cnnTx, so they commit or
			// roll back together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    // Archiving uses the entity as the caller passed it, because the row is deleted
			    // further down. The archive comment is fixed to "Deleted" instead of a
			    // caller-supplied comment.
			    if (EditorTempUserFilterValue.ShouldArchive())
			    {
					CEArchive archive = new CEArchive(EditorTempUserFilterValue, CLibraryUtils.ForceInt(EditorTempUserFilterValue.TransactionID, 0), "Deleted");
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}
				// Logging happens before the data-access delete, so the entity is still described
				// in its pre-delete state.
				CLibraryUtils.LogEntity(appSettings, EditorTempUserFilterValue, "Deleted\\");
				CSArchive po_Archive = new CSArchive();
				// LogArchives receives cnnTx, so its work joins the same transaction as the
				// archive save and the delete.
				po_Archive.LogArchives(AuthUserID, appSettings, EditorTempUserFilterValue, "Deleted\\", true, cnnTx);
				CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
				// The delete is the last step before Commit; if it throws, the archive entry and
				// archive log above are rolled back with it.
				dAEditorTempUserFilterValue.Delete(AuthUserID, EditorTempUserFilterValue, cnnTx);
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
		/// <param name="EditorTempUserFilterValues">The Editor Temp User Filter Values to delete.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValues EditorTempUserFilterValues)
        {
			this.Delete(AuthUserID, appSettings, EditorTempUserFilterValues, null);
        }
        
        /// <summary>
        /// Deletes these objects from persistent storage, using supplied CConnectionTX.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="EditorTempUserFilterValues">The Editor Temp User Filter Values to delete.</param>
        /// <param name="cnnTx">The CConnectionTx to use when deleting.</param>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorTempUserFilterValues EditorTempUserFilterValues, CConnectionTx cnnTx)
        {
			// The whole collection is handled in one transaction. A failure on any item undoes the
			// archive and log work for every item.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
		    		
			    // Each item is archived and logged one at a time, but the rows are deleted in a
			    // single call after the loop.
			    foreach (CEEditorTempUserFilterValue EditorTempUserFilterValue in EditorTempUserFilterValues)
			    {
				    // ShouldArchive is checked per item, so a collection can mix archived and
				    // unarchived deletions.
				    if (EditorTempUserFilterValue.ShouldArchive())
				    {
						CEArchive archive = new CEArchive(EditorTempUserFilterValue, CLibraryUtils.ForceInt(EditorTempUserFilterValue.TransactionID, 0), "Deleted");
						CSArchive archiveService = new CSArchive();
						archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
					}
					// An empty collection skips this loop entirely. The data-access delete and
					// Commit below still run.
					CLibraryUtils.LogEntity(appSettings, EditorTempUserFilterValue, "Deleted\\");
					CSArchive po_Archive = new CSArchive();
					po_Archive.LogArchives(AuthUserID, appSettings, EditorTempUserFilterValue, "Deleted\\", true, cnnTx);
				}

				CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
				// The whole collection goes to the data layer at once, only after every item has
				// been archived and logged.
				dAEditorTempUserFilterValue.Delete(AuthUserID, EditorTempUserFilterValues, cnnTx);
			    cnnTx.Commit();
			} 
			catch(Exception eGeneral)
			{
				// A failure while archiving, logging or deleting any item rolls back all items,
				// not just the one that failed.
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
        /// Retrieves an object of the 'CEEditorTempUserFilterValue' type, using the primary key of the object.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Filter_ID">Retrieves a single object with the specified Filter ID.</param>
		/// <param name="User_ID">Retrieves a single object with the specified User ID.</param>
		/// <param name="Entity_Type_ID">Retrieves a single object with the specified Entity Type ID.</param>
		/// <param name="Item_ID">Retrieves a single object with the specified Item ID.</param>
		/// <returns>A CEEditorTempUserFilterValue object with the supplied IDvalue.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue GetByPrimaryKey(int AuthUserID, string Filter_ID, int User_ID, int Entity_Type_ID, int Item_ID)
        {
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // The four values together form the key; Filter_ID is a string while the other three
            // are ints.
            CEEditorTempUserFilterValue EditorTempUserFilterValue = dAEditorTempUserFilterValue.GetByPrimaryKey(AuthUserID, Filter_ID, User_ID, Entity_Type_ID, Item_ID);
			return EditorTempUserFilterValue;
		}
        
        /// <summary>
        /// Retrieves an object of the 'CEEditorTempUserFilterValue' type, using the primary key of the object.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Filter_ID">Retrieves a single object with the Filter ID specified.</param>
		/// <param name="User_ID">Retrieves a single object with the User ID specified.</param>
		/// <param name="Entity_Type_ID">Retrieves a single object with the Entity Type ID specified.</param>
		/// <param name="Item_ID">Retrieves a single object with the Item ID specified.</param>
		/// <param name="Deep_Load">Not used by this implementation.</param>
        /// <returns>A CEEditorTempUserFilterValue object with the supplied IDvalue.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValue GetByPrimaryKey(int AuthUserID, string Filter_ID, int User_ID, int Entity_Type_ID, int Item_ID, bool Deep_Load)
        {
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // This overload makes the same call as the one without Deep_Load, so both return the
            // same result for the same key.
            CEEditorTempUserFilterValue EditorTempUserFilterValue = dAEditorTempUserFilterValue.GetByPrimaryKey(AuthUserID, Filter_ID, User_ID, Entity_Type_ID, Item_ID);
			return EditorTempUserFilterValue;
		}

        /// <summary>
        /// Retrieves objects of the 'CEEditorTempUserFilterValue' type, using the foreign key of the object and acts according to the specified parameters.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="User_ID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'User_ID'.</param>
		/// <param name="FilterID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'FilterID'.</param>
		/// <param name="EntityTypeID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'EntityTypeID'.</param>
		/// <returns>>An enumeration of CEEditorTempUserFilterValue objects corresponding the object passed into the function.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValues GetByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID)
        {
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// Defaults are sorting by EntityTypeID in ascending order, with 0 passed for both
			// PageSize and PageNum. How 0 is treated is decided by the data layer.
			return dAEditorTempUserFilterValue.GetByForeignKey(AuthUserID, User_ID, FilterID, EntityTypeID, enColEditorTempUserFilterValue.EntityTypeID, true, 0, 0);
        }
        
        
        /// <summary>
        /// Retrieves objects of the 'CEEditorTempUserFilterValue' type, using the foreign key of the object and acts according to the specified parameters.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="User_ID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'User_ID'.</param>
		/// <param name="FilterID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'FilterID'.</param>
		/// <param name="EntityTypeID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'EntityTypeID'.</param>
		/// <param name="SortColumn">Sorts the returned 'CEEditorTempUserFilterValue' objects based on the specified 'enColEditorTempUserFilterValue'.</param>
		/// <param name="SortAscending">Sort key in ascending order if true, otherwise sort in descending order.</param>
		/// <param name="PageSize">The number of results to be returned for a single page.</param>
		/// <param name="PageNum">Will return the corresponding page of search results.</param>
		/// <returns>>An enumeration of CEEditorTempUserFilterValue objects corresponding the object passed into the function.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValues GetByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID, enColEditorTempUserFilterValue SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// Sort and paging values are passed through unchanged; this method adds no range
			// checks on PageSize or PageNum.
			return dAEditorTempUserFilterValue.GetByForeignKey(AuthUserID, User_ID, FilterID, EntityTypeID, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        

	

       
        /// <summary>
        /// Returns a collection of CEEditorTempUserFilterValue objects, enforcing paged results.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="User_ID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'User_ID'.</param>
		/// <param name="FilterID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'FilterID'.</param>
		/// <param name="EntityTypeID">Returns all 'CEEditorTempUserFilterValue' objects corresponding to the specified 'EntityTypeID'.</param>
		/// <param name="Keyword">Text to match against the search results.</param>
		/// <param name="PageSize">The number of results to be returned for a single page.</param>
		/// <param name="PageNum">Will return the corresponding page of search results.</param>
		/// <param name="SortColumn">Sorts the returned 'CEEditorTempUserFilterValue' objects based on the specified 'enColEditorTempUserFilterValue'.</param>
		/// <param name="SortAscending">Sort key in ascending order if true, otherwise sort in descending order.</param>
        /// <returns>A CEEditorTempUserFilterValues collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
        public virtual CEEditorTempUserFilterValues GetSearchByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID, string Keyword, int PageSize, int PageNum, enColEditorTempUserFilterValue SortColumn, bool SortAscending)
        {
            CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // Note the argument order here: paging comes before sorting, which is the reverse of
            // GetByForeignKey.
            return dAEditorTempUserFilterValue.GetSearchByForeignKey(AuthUserID, User_ID, FilterID, EntityTypeID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
        

       
 		
        /// <summary>
        /// Returns a collection of CEEditorTempUserFilterValue objects, using no paging.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <returns>A CEEditorTempUserFilterValues collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEEditorTempUserFilterValues GetAll(int AuthUserID)
        {
            CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // Goes straight to the data layer, with no paging or filtering added here.
            return dAEditorTempUserFilterValue.GetAll(AuthUserID);
        }
        
        /// <summary>
        /// Returns a collection of CEEditorTempUserFilterValue objects, enforcing paged results.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
		/// <param name="Keyword">Text to match against the search results.</param>
        /// <param name="PageSize">The number of results to be returned for a single page.</param>
        /// <param name="PageNum">Will return the corresponding page of search results.</param>
        /// <returns>A CEEditorTempUserFilterValues collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEEditorTempUserFilterValues GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // Keyword and the paging values are forwarded unchanged.
            return dAEditorTempUserFilterValue.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// Returns a collection of CEEditorTempUserFilterValue objects.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <param name="Keyword">Text to match against the search results.</param>
        /// <param name="TopNum">The number of results to be returned as the top 'N'.</param>
        /// <returns>A CEEditorTempUserFilterValues collection.</returns>
        /// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEEditorTempUserFilterValues GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
            // TopNum is forwarded without checks, so zero or negative values are handled only by
            // the data layer.
            return dAEditorTempUserFilterValue.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		#endregion
		
		#region Validation

        /// <summary>
        /// Validates the object with the 'CEEditorTempUserFilterValue' set of business rules.
        /// </summary>
        /// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>	
        /// <param name="EditorTempUserFilterValue">The Editor Temp User Filter Value.</param>
        /// <returns>A 'CValidationResult' object containing information concerning the validation of the object.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEEditorTempUserFilterValue EditorTempUserFilterValue)
        {
			// No rules are checked: every entity passes with a fresh, empty result. Save does not
			// call this method.
			CValidationResult validation = new CValidationResult();
			return validation;
        }

		#endregion
		
		#region Custom Functions
		/// <summary>
		/// Performs the supplied aciton on this 'CEEditorTempUserFilterValue' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The CEEditorTempUserFilterValue returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEEditorTempUserFilterValue PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// No connection is passed, unlike the Custom overloads that take cnnTx. The action
			// does not run inside a caller's transaction.
			return dAEditorTempUserFilterValue.PerformActionSingle(AuthUserID, action);
		}
		

		  	/// <summary>
		/// Performs the supplied aciton on this 'CEEditorTempUserFilterValue' object.
		/// </summary>
		/// <param name="AuthUserID">The ID of the user performing the action (for authorization code).</param>
		/// <param name="appSettings">The App Settings to use downstream.</param>
		/// <param name="action">The action you want performed.</param>
		/// <returns>The CEEditorTempUserFilterValues collection returned by the action.</returns>
		/// <remarks>This method is used for custom actions, not save/delete.</remarks>
		/// <exception cref="CBusinessException" />
		/// <exception cref="CSecurityException" />
		public virtual CEEditorTempUserFilterValues PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// Same as PerformActionSingle, but returns a collection; no transaction is opened or
			// committed here.
			return dAEditorTempUserFilterValue.PerformActionMultiple(AuthUserID, action);
		}


		/// <summary>
		/// Performs the supplied custom aciton on this 'CEEditorTempUserFilterValue' object.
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
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// null is passed as the connection, which leaves connection handling to the data
			// layer.
			return dAEditorTempUserFilterValue.PerformActionSingleCustom(AuthUserID, action, null);
		}
		

		  	/// <summary>
		/// Performs the supplied custom aciton on this 'CEEditorTempUserFilterValue' object.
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
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// null is passed as the connection, as in the single-entity overload above.
			return dAEditorTempUserFilterValue.PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs the supplied custom aciton on this 'CEEditorTempUserFilterValue' object.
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
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// The caller's cnnTx is forwarded as is. Unlike Save and Delete, this method never
			// commits, rolls back or closes it, so the caller still owns the transaction.
			return dAEditorTempUserFilterValue.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		

		  	/// <summary>
		/// Performs the supplied custom aciton on this 'CEEditorTempUserFilterValue' object.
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
			CDAEditorTempUserFilterValue dAEditorTempUserFilterValue = new CDAEditorTempUserFilterValue();
			// The caller's cnnTx is forwarded without being committed or closed here; the caller
			// keeps ownership of it.
			return dAEditorTempUserFilterValue.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion

    }
}
