#region Using

using System;
using System.Linq;
using System.Web;

using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

using Base.Business.Entities;
using Base.Data.DataAccess;

#endregion

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Encapsulates the 'Share Type' table business logic.
    /// </summary>
    public class CSShareTypeBase
    {
		#region Save Methods

		/// <summary>
        /// Saves a CEShareType type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <returns>The saved ShareType entity instance</returns>
        public virtual CEShareType Save(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, ShareType, saveComment, null, false);
        }
        
        /// <summary>
        /// Saves a CEShareType type, with option to include deep saves of related child entities
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="deepSave">Indicates whether all those associated CEShareType child properties should also be saved or not, TRUE indicates that deep save should be done, while FALSE indicates otherwise</param>
        /// <returns>The saved ShareType entity instance</returns>
        public virtual CEShareType Save(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, ShareType, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a CEShareType type, with transaction support
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="cnnTx">The database connection with transaction to use by this method</param>
        /// <returns>The saved ShareType entity instance</returns>
        public virtual CEShareType Save(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType, string saveComment, CConnectionTx cnnTx)
        {            
            return this.Save(AuthUserID, appSettings, ShareType, saveComment, cnnTx, false);
        }

		/// <summary>
        /// Saves a CEShareType type, with transaction support, with option to include deep saves of related child entities
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="cnnTx">The database connection with transaction to use by this method</param>
        /// <param name="deepSave">Indicates whether all those associated CEShareType child properties should also be saved or not, TRUE indicates that deep save should be done, while FALSE indicates otherwise</param>
        /// <returns>The saved ShareType entity instance</returns>
        public virtual CEShareType Save(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Unlike the module service, a save here writes no archive record, so only the base
            // save runs inside the transaction.
            try
            {
                // Seeded with the input so the variable is assigned before the save; the data
                // layer's return value replaces it on the next step.
                CEShareType ReturnEntity = ShareType;
                
                //Perform the initial save, the base save in Table ShareType
                Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
                // The entity returned by the data layer is the one handed back to the caller, not
                // the input instance.
                ReturnEntity = daShareType.Save(AuthUserID, ShareType, cnnTx);
                
                // Commit only after the save has succeeded.
                cnnTx.Commit();
                // The return runs before the finally block, so the connection is closed after the
                // entity has been handed back.
                return ReturnEntity;
            }
            catch (Exception ex)
            {
                // Undoes the save on this connection before the error is passed on.
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the connection is always closed before the
                // method exits.
                cnnTx.Close();
            }
        }
        #endregion
        #region Delete Methods
            
        /// <summary>
        /// Deletes a ShareType entity instance from the database, by the Share_Type_ID
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType)
        {
            // Passing null for cnnTx leaves the overload to obtain its own connection.
            this.Delete(AuthUserID, appSettings, ShareType, null);
        }
        
        /// <summary>
        /// Deletes a CEShareType type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareType">The 'CEShareType' instance to be deleted</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEShareType ShareType, CConnectionTx cnnTx)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // A share type delete does no archiving and no logging; only the row delete runs
            // inside the transaction.
            try
            {
                Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
                // appSettings is not used by this delete.
                daShareType.Delete(AuthUserID, ShareType, cnnTx);
                
                // Commit only after the delete has succeeded.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                // Undoes the delete on this connection before the error is passed on.
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // Always closes the connection, whether the delete committed or was rolled back.
                cnnTx.Close();
            }
        }
        
        /// <summary>
        /// Deletes a list of CEShareType type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareTypes">The list of 'CEShareType' instances to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEShareTypes ShareTypes)
        {
            // Passing null for cnnTx leaves the overload to obtain its own connection.
            this.Delete(AuthUserID, appSettings, ShareTypes, null);
        }
        
        /// <summary>
        /// Deletes a list of CEShareType type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="ShareTypes">The list of 'CEShareType' instances to be deleted</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEShareTypes ShareTypes, CConnectionTx cnnTx)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // The whole list is deleted in one data layer call with no per-record archiving, so
            // the batch commits or rolls back as a unit.
            try
            {
                Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
                // An empty list is still passed to the data layer and then committed.
                daShareType.Delete(AuthUserID, ShareTypes, cnnTx);
                
                // Commit only after the batch delete has succeeded.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                // Undoes the batch delete on this connection before the error is passed on.
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // Always closes the connection, whether the batch committed or was rolled back.
                cnnTx.Close();
            }
        }
        #endregion
        #region Getter Methods
		
        /// <summary>
        /// Retrieves a single Share Type type object, by the primary key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Share_Type_ID">The primary key field of type 'System.Int16'</param>
        /// <returns>ShareType entity instance</returns>
        public virtual CEShareType GetByPrimaryKey(int AuthUserID, short Share_Type_ID)
        {
            // The key is a short, matching the Int16 primary key column.
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            CEShareType ReturnEntity = daShareType.GetByPrimaryKey(AuthUserID, Share_Type_ID);
            return ReturnEntity;
        }
        
        /// <summary>
        /// Retrieves a single CEShareType type object, by the primary key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Share_Type_ID">The primary key field of type 'System.Int16'</param>
        /// <param name="Deep_Load">Indicates whether all those associated CEShareType child properties should also be loaded, TRUE indicates that deep load should be done, while FALSE indicates otherwise</param>
        /// <returns>CEShareType entity instance</returns>
        public virtual CEShareType GetByPrimaryKey(int AuthUserID, short Share_Type_ID, bool Deep_Load)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // Deep_Load is ignored, so this returns the same result as the two-argument overload.
            CEShareType ReturnEntity = daShareType.GetByPrimaryKey(AuthUserID, Share_Type_ID);
            
            // Deep Loading is not yet implemented for this type
            return ReturnEntity;
        }
        
        
        /// <summary>
        /// Retrieves an unlimited list of CEShareType type objects, sorted by their default identity column
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetByForeignKey(int AuthUserID)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // The arguments 0, true, 0, 0 ask for the default sort column, ascending order, page
            // size 0 (every record) and page 0. No foreign key value is passed.
            return daShareType.GetByForeignKey(AuthUserID, 0, true, 0, 0);
        }

        /// <summary>
        /// Retrieves a list of CEShareType type objects
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="SortColumn">The column to sort by</param>
        /// <param name="SortAscending">TRUE if sorting by SortColumn in ascending order, else FALSE meaning descending</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetByForeignKey(int AuthUserID, enColShareType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // A PageSize of 0 returns every record, and PageNum counts from zero.
            return daShareType.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
        }

		/// <summary>
        /// Retrieves a list of CEShareType type objects, by a keyword search on its foreign key columns
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <param name="SortColumn">the order to sort the results in</param>
        /// <param name="SortAscending">True to sort the results in ascending order, False for descending order</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColShareType SortColumn, bool SortAscending)
        {
			Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
			// The argument order here is Keyword, PageSize, PageNum and then the sort settings,
			// which differs from GetByForeignKey.
			return daShareType.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
		
		/// <summary>
        /// Retrieves an unlimited list of CEShareType type objects
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetAll(int AuthUserID)
        {
            //unlimited number of records and sort by default identity column
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // No paging or sort options are passed, so every record is returned.
            return daShareType.GetAll(AuthUserID);
        }

		/// <summary>
        /// Performs a keyword search on all searchable columns 
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
			// A PageSize of 0 returns every record, and PageNum counts from zero.
			return daShareType.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

		/// <summary>
        /// Performs a keyword search on all searchable columns 
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="TopNum">Number of records to return</param>
        /// <returns>A list of CEShareType type object instances</returns>
        public virtual CEShareTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
			Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
			// TopNum limits how many matching records come back.
			return daShareType.GetSearchTop(AuthUserID, Keyword, TopNum);
        }
		#endregion
        #region Validation Methods
        /// <summary>
        /// Validates sharetype businss rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="ShareType">The 'CEShareType' instance to be validated</param>
        /// <returns>A validation result object with list of validation errors and the validated entity instance</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEShareType ShareType)
        {
            // No rules are checked here, so the result is always empty; derived classes can
            // override this to add checks.
            CValidationResult Result = new CValidationResult();
            
            return Result;
        }
        
        #endregion
        #region Action Service Methods
        /// <summary>
        /// Executes the action specified in the action parameter, with predefined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The action entity to be processed and returned</param>
        /// <returns>A single ShareType entity instance</returns>
        public virtual CEShareType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // appSettings is accepted but not passed on to the data layer.
            return daShareType.PerformActionSingle(AuthUserID, action);
        }
        
        /// <summary>
        /// Executes the action specified in the action parameter with predefined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The action entity to be processed and returned</param>
        /// <returns>An array list of the return value(s) as defined by the BusOp response for the customized action</returns>
        public virtual CEShareTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // appSettings is accepted but not passed on to the data layer.
            return daShareType.PerformActionMultiple(AuthUserID, action);
        }
                
        /// <summary>
        /// Executes the custom action specified in the action parameter performing no pre-defined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The custom action entity to be processed and returned</param>
        /// <returns>A custom entity instance as defined by the BusOp response for the customized action</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // Passing null for the connection leaves the data layer to supply its own; no commit
            // or rollback is done here.
            return daShareType.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Executes the custom action specified in the action parameter performing no pre-defined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The custom action entity to be processed and returned</param>
        /// <returns>An array list of the return value(s) as defined by the BusOp response for the customized action</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // Passing null for the connection leaves the data layer to supply its own; no commit
            // or rollback is done here.
            return daShareType.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        
        /// <summary>
        /// Executes the custom action specified in the action parameter performing no pre-defined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The custom action entity to be processed and returned</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        /// <returns>An array list of the return value(s) as defined by the BusOp response for the customized action</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // The caller's cnnTx is passed straight through; this method neither commits nor
            // closes it.
            return daShareType.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Executes the custom action specified in the action parameter performing no pre-defined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The custom action entity to be processed and returned</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        /// <returns>A single entity with multiple return values as defined by the BusOp response for the customized action</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            Base.Data.DataAccess.Generated.CDAShareTypeBase daShareType = new Base.Data.DataAccess.CDAShareType();
            // The caller's cnnTx is passed straight through; this method neither commits nor
            // closes it.
            return daShareType.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
