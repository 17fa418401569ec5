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
    /// Encapsulates the 'Module' table business logic.
    /// </summary>
    public class CSModuleBase
    {
		#region Save Methods

		/// <summary>
        /// Saves a CEModule type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <returns>The saved Module entity instance</returns>
        public virtual CEModule Save(int AuthUserID, CEAppSettings appSettings, CEModule Module, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, Module, saveComment, null, false);
        }
        
        /// <summary>
        /// Saves a CEModule type, with option to include deep saves of related child entities
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="deepSave">Indicates whether all those associated CEModule child properties should also be saved or not, TRUE indicates that deep save should be done, while FALSE indicates otherwise</param>
        /// <returns>The saved Module entity instance</returns>
        public virtual CEModule Save(int AuthUserID, CEAppSettings appSettings, CEModule Module, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, Module, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a CEModule type, with transaction support
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="cnnTx">The database connection with transaction to use by this method</param>
        /// <returns>The saved Module entity instance</returns>
        public virtual CEModule Save(int AuthUserID, CEAppSettings appSettings, CEModule Module, string saveComment, CConnectionTx cnnTx)
        {            
            return this.Save(AuthUserID, appSettings, Module, saveComment, cnnTx, false);
        }

		/// <summary>
        /// Saves a CEModule type, with transaction support, with option to include deep saves of related child entities
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be saved</param>
        /// <param name="saveComment">The string comment to save, null or empty if there is no comment</param>
        /// <param name="cnnTx">The database connection with transaction to use by this method</param>
        /// <param name="deepSave">Indicates whether all those associated CEModule child properties should also be saved or not, TRUE indicates that deep save should be done, while FALSE indicates otherwise</param>
        /// <returns>The saved Module entity instance</returns>
        public virtual CEModule Save(int AuthUserID, CEAppSettings appSettings, CEModule Module, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Every step inside this try runs on the one connection, so the base save and the
            // archive save commit or roll back together.
            try
            {
                // Seeded with the input so the variable is assigned before the save; the data
                // layer's return value replaces it on the next step.
                CEModule ReturnEntity = Module;
                
                //Perform the initial save, the base save in Table Module
                Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
                // The archive below is built from the returned entity rather than the input, so
                // any values the save sets, such as the transaction ID, are the ones archived.
                ReturnEntity = daModule.Save(AuthUserID, Module, cnnTx);
                
                //Perform archive save if the entire entity supports archiving, or any of individual properties support archiving
                if (ReturnEntity.ShouldArchive())
                {
                    // A missing or non-numeric TransactionID becomes 0 instead of throwing. The
                    // caller's saveComment is attached here, and a null or empty comment is passed
                    // through unchanged.
                    CEArchive Archive = new CEArchive(ReturnEntity, CLibraryUtils.ForceInt(ReturnEntity.TransactionID, 0), saveComment);
                    // The archive is saved on the same cnnTx, so a failure here rolls back the
                    // base save as well.
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }
                
                // Commit only after both the base save and any archive save have succeeded; a
                // failure in either reaches the catch before this line runs.
                cnnTx.Commit();
                // The return runs before the finally block, so the connection is closed after the
                // entity has been handed back.
                return ReturnEntity;
            }
            catch (Exception ex)
            {
                // Undoes the base save and any archive written on this connection before the error
                // is passed on.
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the stack trace to this line, so traces point
                // here rather than into the data layer.
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the connection obtained at the top of the
                // method is always closed before the method exits.
                cnnTx.Close();
            }
        }
        #endregion
        #region Delete Methods
            
        /// <summary>
        /// Deletes a Module entity instance from the database, by the Module_ID
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModule Module)
        {
            // Passing null for cnnTx leaves the overload to obtain its own connection.
            this.Delete(AuthUserID, appSettings, Module, null);
        }
        
        /// <summary>
        /// Deletes a CEModule type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Module">The 'CEModule' instance to be deleted</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModule Module, CConnectionTx cnnTx)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // The archive, the logging and the row delete below all share this connection; the
            // delete runs last so the archived and logged values are those of the record still in
            // place.
            try
            {
                //Perform archive save if the entire entity supports archiving, or any of individual properties support archiving
                if (Module.ShouldArchive())
                {
                    // The archive comment is fixed to "Deleted" for every delete. A missing or
                    // non-numeric TransactionID becomes 0.
                    CEArchive Archive = new CEArchive(Module, CLibraryUtils.ForceInt(Module.TransactionID, 0), "Deleted");
                    // Saved on the same cnnTx, so a failed delete further on also rolls back this
                    // archive.
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }
                
                //Log any FILEREF columns
                CLibraryUtils.LogEntity(appSettings, Module, "Deleted\\");
                //Archive any FILEREF or IMAGEREF columns
                new CSArchive().LogArchives(AuthUserID, appSettings, Module, "Deleted\\", true, cnnTx);
                
                // The row is removed only after the archive and logging steps have succeeded.
                Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
                daModule.Delete(AuthUserID, Module, cnnTx);
                
                // Commit only after the archive, the logging and the delete have all succeeded.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                // Undoes the archive and the delete done on this connection before the error is
                // passed on.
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
        /// Deletes a list of CEModule type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Modules">The list of 'CEModule' instances to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModules Modules)
        {
            // Passing null for cnnTx leaves the overload to obtain its own connection.
            this.Delete(AuthUserID, appSettings, Modules, null);
        }
        
        /// <summary>
        /// Deletes a list of CEModule type
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="Modules">The list of 'CEModule' instances to be deleted</param>
        /// <param name="cnnTx">The connectionTx to use when processing the record</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModules Modules, CConnectionTx cnnTx)
        {
            //Obtain the database connection from the transaction object to enable querying inside the transaction
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Every record is archived and logged first, then all rows are deleted in one call, so
            // the whole batch commits or rolls back together. An empty list archives nothing and
            // still calls Delete and Commit.
            try
            {
                //Identify any entities that should be archived before performing delete
                foreach (CEModule Module in Modules)
                {
                    //Perform archive save if the entire entity supports archiving, or any of individual properties support archiving
                    if (Module.ShouldArchive())
                    {
                        // The same "Deleted" comment and TransactionID fallback of 0 apply as for
                        // a single delete.
                        CEArchive Archive = new CEArchive(Module, CLibraryUtils.ForceInt(Module.TransactionID, 0), "Deleted");
                        // Each archive is written on the shared cnnTx, so a failure on any record
                        // rolls back the archives already written for earlier records.
                        Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                    }
                    
                    //Log any FILEREF columns
                    CLibraryUtils.LogEntity(appSettings, Module, "Deleted\\");
                    //Archive any FILEREF or IMAGEREF columns
                    new CSArchive().LogArchives(AuthUserID, appSettings, Module, "Deleted\\", true, cnnTx);
                }
                
                // Runs only after the loop has finished for every record in the list.
                Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
                // The whole list is passed in one call rather than deleted record by record.
                daModule.Delete(AuthUserID, Modules, cnnTx);
                
                // Commit only after the archives, the logging and the batch delete have all
                // succeeded.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                // Undoes every archive and the batch delete done on this connection before the
                // error is passed on.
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
        /// Retrieves a single Module type object, by the primary key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Module_ID">The system-generated primary key field of type 'System.Int32'</param>
        /// <returns>Module entity instance</returns>
        public virtual CEModule GetByPrimaryKey(int AuthUserID, int Module_ID)
        {
            // No transaction is used here; the read goes straight to the data layer.
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            CEModule ReturnEntity = daModule.GetByPrimaryKey(AuthUserID, Module_ID);
            return ReturnEntity;
        }
        
        /// <summary>
        /// Retrieves a single CEModule type object, by the primary key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Module_ID">The system-generated primary key field of type 'System.Int32'</param>
        /// <param name="Deep_Load">Indicates whether all those associated CEModule child properties should also be loaded, TRUE indicates that deep load should be done, while FALSE indicates otherwise</param>
        /// <returns>CEModule entity instance</returns>
        public virtual CEModule GetByPrimaryKey(int AuthUserID, int Module_ID, bool Deep_Load)
        {
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // Deep_Load is ignored, so this returns the same result as the two-argument overload.
            CEModule ReturnEntity = daModule.GetByPrimaryKey(AuthUserID, Module_ID);
            
            // Deep Loading is not yet implemented for this type
            return ReturnEntity;
        }
        
        /// <summary>
        /// Retrieves a list of CEModule type objects, by the foreign key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="ModuleType_ID">The foreign key field data of type 'System.Int32'</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetByForeignKey(int AuthUserID, int ModuleType_ID)
        {
            //unlimited number of records and sort by default identity column
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // The arguments 0, true, 0, 0 ask for the default sort column, ascending order, page
            // size 0 (every record) and page 0.
            return daModule.GetByForeignKey(AuthUserID, ModuleType_ID, 0, true, 0, 0);
        }

		/// <summary>
        /// Retrieves a list of CEModule type objects, by the foreign key
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="ModuleType_ID">The foreign key field data of type 'System.Int32'</param>
        /// <param name="SortColumn">The column to sort by</param>
        /// <param name="SortAscending">TRUE if sorting by SortColumn in ascending order, else FALSE meaning descending</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetByForeignKey(int AuthUserID, int ModuleType_ID, enColModule SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // A PageSize of 0 returns every record, and PageNum counts from zero.
            return daModule.GetByForeignKey(AuthUserID, ModuleType_ID, SortColumn, SortAscending, PageSize, PageNum);
        }

		/// <summary>
        /// Retrieves a list of CEModule type objects, by a keyword search on its foreign key columns
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="ModuleType_ID">The foreign key field data of type 'System.Int32'</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <param name="SortColumn">the order to sort the results in</param>
        /// <param name="SortAscending">True to sort the results in ascending order, False for descending order</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetSearchByForeignKey(int AuthUserID, int ModuleType_ID, string Keyword, int PageSize, int PageNum, enColModule SortColumn, bool SortAscending)
        {
			Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
			// The argument order here is Keyword, PageSize, PageNum and then the sort settings,
			// which differs from GetByForeignKey; keep it in step with the data layer's signature.
			return daModule.GetSearchByForeignKey(AuthUserID, ModuleType_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
		
		/// <summary>
        /// Retrieves an unlimited list of CEModule type objects
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetAll(int AuthUserID)
        {
            //unlimited number of records and sort by default identity column
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // No paging or sort options are passed, so every record is returned.
            return daModule.GetAll(AuthUserID);
        }

		/// <summary>
        /// Performs a keyword search on all searchable columns 
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="PageSize">the size of the page (how many records to be returned), 0 to return maximum values</param>
        /// <param name="PageNum">zero-based page number</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
			// A PageSize of 0 returns every record, and PageNum counts from zero.
			return daModule.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

		/// <summary>
        /// Performs a keyword search on all searchable columns 
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Keyword">the keyword to search for</param>
        /// <param name="TopNum">Number of records to return</param>
        /// <returns>A list of CEModule type object instances</returns>
        public virtual CEModules GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
			Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
			// TopNum limits how many matching records come back.
			return daModule.GetSearchTop(AuthUserID, Keyword, TopNum);
        }
		#endregion
        #region Validation Methods
        /// <summary>
        /// Validates module businss rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="Module">The 'CEModule' instance to be validated</param>
        /// <returns>A validation result object with list of validation errors and the validated entity instance</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEModule Module)
        {
            // No rules are checked here, so the result is always empty; derived classes can
            // override this to add checks.
            CValidationResult Result = new CValidationResult();
            
            // The returned result holds no validation errors.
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
        /// <returns>A single Module entity instance</returns>
        public virtual CEModule PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // appSettings is accepted but not passed on to the data layer.
            return daModule.PerformActionSingle(AuthUserID, action);
        }
        
        /// <summary>
        /// Executes the action specified in the action parameter with predefined business rules
        /// </summary>
        /// <param name="AuthUserID">The authenticated User ID</param>
        /// <param name="appSettings">The Application Settings entity of the requesting system</param>
        /// <param name="action">The action entity to be processed and returned</param>
        /// <returns>An array list of the return value(s) as defined by the BusOp response for the customized action</returns>
        public virtual CEModules PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // appSettings is accepted but not passed on to the data layer.
            return daModule.PerformActionMultiple(AuthUserID, action);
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
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // Passing null for the connection leaves the data layer to supply its own; no commit
            // or rollback is done here.
            return daModule.PerformActionSingleCustom(AuthUserID, action, null);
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
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // Passing null for the connection leaves the data layer to supply its own; no commit
            // or rollback is done here.
            return daModule.PerformActionMultipleCustom(AuthUserID, action, null);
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
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // The caller's cnnTx is passed straight through; this method neither commits nor
            // closes it, so the caller owns its outcome.
            return daModule.PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
            Base.Data.DataAccess.Generated.CDAModuleBase daModule = new Base.Data.DataAccess.CDAModule();
            // The caller's cnnTx is passed straight through; this method neither commits nor
            // closes it, so the caller owns its outcome.
            return daModule.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
