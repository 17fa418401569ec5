using System;
using System.Collections.Generic;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Service layer for resource-role links: each write opens or joins a connection transaction,
    /// records an archive entry, and commits or rolls back as one unit; reads pass straight to the
    /// data object.
    /// </summary>
    public class CSEditorResourceRoleBase
    {
        public virtual CEEditorResourceRole Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole, string saveComment)
        {
       		// Passes no transaction, so the full overload opens its own, and deepSave defaults to
       		// false.
       		return this.Save(AuthUserID, appSettings, EditorResourceRole, saveComment, null, false);
        }
        
        /// <summary>
        /// deepSave is handed on but the full overload never reads it, so true and false save the
        /// same way.
        /// </summary>
        public virtual CEEditorResourceRole Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole, string saveComment, bool deepSave)
        {
       		return this.Save(AuthUserID, appSettings, EditorResourceRole, saveComment, null, deepSave);
        }
        
        public virtual CEEditorResourceRole Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
       		return this.Save(AuthUserID, appSettings, EditorResourceRole, saveComment, cnnTx, false);
        }
        
        
        /// <summary>
        /// This method gets a data object and calls the save method on it.
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="appSettings"></param>
        /// <param name="EditorResourceRole">Object to be saved</param>
        /// <param name="saveComment"></param>
        public virtual CEEditorResourceRole Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
        	// GetConnectionTx is called with whatever the caller passed, which may be null; every
        	// step below then shares this one connection so the record and its archive commit or
        	// roll back together.
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                //Save with Data Object
                CEEditorResourceRole objReturn = new CDAEditorResourceRole().Save(AuthUserID, EditorResourceRole, cnnTx);
                
                // The archive is built from the returned object rather than the input, so it
                // carries the TransactionID set by the data-layer save.
                if(objReturn.ShouldArchive())
                {
		            // ForceInt turns TransactionID into an int before it keys the archive;
		            // saveComment becomes the archive note.
		            CEArchive archive = new CEArchive(objReturn, CLibraryUtils.ForceInt(objReturn.TransactionID), saveComment);
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            }
				
                
                // Commit runs only after both the save and the archive save succeed, so neither is
                // kept without the other.
                cnnTx.Commit();
                return (objReturn);
            }
            catch (Exception ex)
            {
                //Rollback Transaction
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the stack trace to this line, so the trace no
                // longer shows where inside the save the error began.
                throw ex;
            }
            finally
            {
                // Close runs on success and on failure alike, including when the caller passed in
                // cnnTx, so that connection cannot be used for further work after this call.
                cnnTx.Close();
            }  
        }
        
        /// <summary>
        /// This method gets an data object and calls the delete method on it.
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="appSettings"></param>
        /// <param name="EditorResourceRole">Object to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole)
        {
        	// Passing null makes the full overload open its own transaction for this delete.
        	this.Delete(AuthUserID, appSettings, EditorResourceRole, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRole EditorResourceRole, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
        	
            try
            {
            	// The archive and log entries are written before the row is deleted, so they hold
            	// the record as it was; reordering would archive data that is already gone.
            	if(EditorResourceRole.ShouldArchive())
	            {
		            CEArchive archive = new CEArchive(EditorResourceRole, CLibraryUtils.ForceInt(EditorResourceRole.TransactionID), "Deleted");
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            }

				// LogEntity gets no cnnTx, so a rollback below does not undo whatever it writes.
				CLibraryUtils.LogEntity(appSettings, EditorResourceRole, "Deleted\\");
				// LogArchives runs on the shared transaction, so a later failure in the delete
				// also removes this log entry.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorResourceRole, "Deleted\\", true, cnnTx);
                
                //Delete EditorResourceRole
                new CDAEditorResourceRole().Delete(AuthUserID, EditorResourceRole, cnnTx);
                // Commit follows the delete, so the archive, the archive log and the delete
                // succeed or fail together.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                //Rollback Transaction
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }  
        }

       /// <summary>
       /// This method takes a list of objects and deletes them all
       /// </summary>
       /// <param name="AuthUserID"></param>
       /// <param name="appSettings"></param>
       /// <param name="EditorResourceRoles">List of objects to delete</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRoles EditorResourceRoles)
        {
        	// Null transaction, so the full list overload opens its own.
        	this.Delete(AuthUserID, appSettings, EditorResourceRoles, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceRoles EditorResourceRoles, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
        	
            try
            {
            	// Every item is archived and logged before any row is deleted; an error on any
            	// item rolls back the whole batch, including archives already written for earlier
            	// items.
            	foreach(CEEditorResourceRole item in EditorResourceRoles)
	            {
	            	if(item.ShouldArchive())
	            	{
		            	CEArchive archive = new CEArchive(item, CLibraryUtils.ForceInt(item.TransactionID), "Deleted");
		            	archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            	}
					
					// As in the single delete, this log call is outside the transaction and stays
					// even if the batch rolls back.
					CLibraryUtils.LogEntity(appSettings, item, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, item, "Deleted\\", true, cnnTx);
                }			
                
                //Delete EditorResourceRole
                new CDAEditorResourceRole().Delete(AuthUserID, EditorResourceRoles, cnnTx);
                // With an empty list the loop does nothing and the commit runs after the list
                // delete call.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                //Rollback Transaction
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }  
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Resource_ID"></param>
        /// <param name="Role_ID"></param>
        public virtual CEEditorResourceRole GetByPrimaryKey(int AuthUserID, int Resource_ID, int Role_ID)
        {
	        return new CDAEditorResourceRole().GetByPrimaryKey(AuthUserID, Resource_ID, Role_ID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Resource_ID"></param>
        /// <param name="Role_ID"></param>
        /// <param name="Deep_Load"></param>
        public virtual CEEditorResourceRole GetByPrimaryKey(int AuthUserID, int Resource_ID, int Role_ID, bool Deep_Load)
        {
	        // Deep_Load is accepted but not passed on, so this returns the same as the overload
	        // without it.
	        return new CDAEditorResourceRole().GetByPrimaryKey(AuthUserID, Resource_ID, Role_ID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Resource_ID"></param>
        /// <param name="Role_ID"></param>
        /// <param name="FilterCategoryID"></param>
        public virtual CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID)
        {
	        // Defaults: sorted by Changed_Date ascending, with PageSize and PageNum both 0.
	        return new CDAEditorResourceRole().GetByForeignKey(AuthUserID, Resource_ID, Role_ID, FilterCategoryID, 
	        enColEditorResourceRole.Changed_Date, true, 0, 0);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Resource_ID"></param>
        /// <param name="Role_ID"></param>
        /// <param name="FilterCategoryID"></param>
        /// <param name="SortColumn"></param>
        /// <param name="SortAscending"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        public virtual CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, enColEditorResourceRole SortColumn, bool SortAscending, int PageSize,  int PageNum)
        {
	        return new CDAEditorResourceRole().GetByForeignKey(AuthUserID, Resource_ID, Role_ID, FilterCategoryID, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Resource_ID"></param>
        /// <param name="Role_ID"></param>
        /// <param name="FilterCategoryID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        /// <param name="SortColumn"></param>
        /// <param name="SortAscending"></param>
        public virtual CEEditorResourceRoles GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, string Keyword, int PageSize,  int PageNum, enColEditorResourceRole SortColumn, bool SortAscending)
        {
	        return new CDAEditorResourceRole().GetSearchByForeignKey(AuthUserID, Resource_ID, Role_ID, FilterCategoryID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

         /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        public virtual CEEditorResourceRoles GetAll(int AuthUserID)
        {
	        return new CDAEditorResourceRole().GetAll(AuthUserID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        public virtual CEEditorResourceRoles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
	        return new CDAEditorResourceRole().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="TopNum"></param>
        public virtual CEEditorResourceRoles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
	        return new CDAEditorResourceRole().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// This method should be used to validate a CEEditorResourceRole. 
        /// To add custom validation rules, edit this method in the class called Base.Business.Service.CSEditorResourceRole
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="EditorResourceRole">EditorResourceRole to be validated</param>
        /// <returns>CValidationResult</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEEditorResourceRole EditorResourceRole)
        {
        	// Always returns an empty result, so nothing is rejected here; rules are meant to go
        	// in an override.
        	CValidationResult valResult = new CValidationResult();
        	
        	return valResult;
        }
        
        public virtual CEEditorResourceRole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	// appSettings is not used by any of the action methods; only the user ID and the
        	// action reach the data object.
        	return new CDAEditorResourceRole().PerformActionSingle(AuthUserID, action);
        }
        
        public virtual CEEditorResourceRoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	return new CDAEditorResourceRole().PerformActionMultiple(AuthUserID, action);
        }
        
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	// Null transaction, so the data object decides which connection to use.
        	return new CDAEditorResourceRole().PerformActionSingleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	return new CDAEditorResourceRole().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	return new CDAEditorResourceRole().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	return new CDAEditorResourceRole().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        
    }
}
