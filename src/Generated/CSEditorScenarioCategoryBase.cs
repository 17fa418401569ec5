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
    /// Service layer for scenario categories, laid out like the resource-role service: writes share
    /// one connection transaction with their archive entries, reads go straight to the data object.
    /// </summary>
    public class CSEditorScenarioCategoryBase
    {
        public virtual CEEditorScenarioCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory, string saveComment)
        {
       		return this.Save(AuthUserID, appSettings, EditorScenarioCategory, saveComment, null, false);
        }
        
        /// <summary>
        /// deepSave is passed on but the full overload ignores it.
        /// </summary>
        public virtual CEEditorScenarioCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory, string saveComment, bool deepSave)
        {
       		return this.Save(AuthUserID, appSettings, EditorScenarioCategory, saveComment, null, deepSave);
        }
        
        public virtual CEEditorScenarioCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
       		return this.Save(AuthUserID, appSettings, EditorScenarioCategory, saveComment, cnnTx, false);
        }
        
        
        /// <summary>
        /// This method gets a data object and calls the save method on it.
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="appSettings"></param>
        /// <param name="EditorScenarioCategory">Object to be saved</param>
        /// <param name="saveComment"></param>
        public virtual CEEditorScenarioCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
        	// Any passed transaction is reused, null gets a new one, so a caller can make this
        	// save part of a larger unit of work.
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                //Save with Data Object
                CEEditorScenarioCategory objReturn = new CDAEditorScenarioCategory().Save(AuthUserID, EditorScenarioCategory, cnnTx);
                
                // Archives the returned object so the archive picks up the TransactionID assigned
                // during the save.
                if(objReturn.ShouldArchive())
                {
		            CEArchive archive = new CEArchive(objReturn, CLibraryUtils.ForceInt(objReturn.TransactionID), saveComment);
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            }
				
                
                // Commit comes after the archive save, so a failed archive also undoes the
                // category save.
                cnnTx.Commit();
                return (objReturn);
            }
            catch (Exception ex)
            {
                //Rollback Transaction
                cnnTx.Rollback();
                // "throw ex" replaces the original stack trace with this line.
                throw ex;
            }
            finally
            {
                // Closes the connection even when the caller supplied it, so it cannot be used for
                // more work afterwards.
                cnnTx.Close();
            }  
        }
        
        /// <summary>
        /// This method gets an data object and calls the delete method on it.
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="appSettings"></param>
        /// <param name="EditorScenarioCategory">Object to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory)
        {
        	this.Delete(AuthUserID, appSettings, EditorScenarioCategory, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategory EditorScenarioCategory, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
        	
            try
            {
            	// Archive and logs are written while the record still exists, then the row is
            	// deleted, all in one transaction.
            	if(EditorScenarioCategory.ShouldArchive())
	            {
		            CEArchive archive = new CEArchive(EditorScenarioCategory, CLibraryUtils.ForceInt(EditorScenarioCategory.TransactionID), "Deleted");
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            }

				// LogEntity has no transaction argument, so its output stays if the delete is
				// rolled back.
				CLibraryUtils.LogEntity(appSettings, EditorScenarioCategory, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioCategory, "Deleted\\", true, cnnTx);
                
                //Delete EditorScenarioCategory
                new CDAEditorScenarioCategory().Delete(AuthUserID, EditorScenarioCategory, cnnTx);
                // Commit comes only after the delete itself succeeds.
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
       /// <param name="EditorScenarioCategorys">List of objects to delete</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategorys EditorScenarioCategorys)
        {
        	this.Delete(AuthUserID, appSettings, EditorScenarioCategorys, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioCategorys EditorScenarioCategorys, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
        	
            try
            {
            	// Every category is archived and logged first; one failure rolls back the whole
            	// list, earlier archives included.
            	foreach(CEEditorScenarioCategory item in EditorScenarioCategorys)
	            {
	            	if(item.ShouldArchive())
	            	{
		            	CEArchive archive = new CEArchive(item, CLibraryUtils.ForceInt(item.TransactionID), "Deleted");
		            	archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
	            	}
					
					// This log is not part of the transaction and is not undone on rollback.
					CLibraryUtils.LogEntity(appSettings, item, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, item, "Deleted\\", true, cnnTx);
                }			
                
                //Delete EditorScenarioCategory
                new CDAEditorScenarioCategory().Delete(AuthUserID, EditorScenarioCategorys, cnnTx);
                // An empty list skips the loop and goes straight through the list delete to
                // commit.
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
        /// <param name="Category_ID"></param>
        public virtual CEEditorScenarioCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
	        return new CDAEditorScenarioCategory().GetByPrimaryKey(AuthUserID, Category_ID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Category_ID"></param>
        /// <param name="Deep_Load"></param>
        public virtual CEEditorScenarioCategory GetByPrimaryKey(int AuthUserID, int Category_ID, bool Deep_Load)
        {
	        // Deep_Load is ignored; the result matches the two-argument overload.
	        return new CDAEditorScenarioCategory().GetByPrimaryKey(AuthUserID, Category_ID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Reference_Component_ID"></param>
        public virtual CEEditorScenarioCategorys GetByForeignKey(int AuthUserID, int? Reference_Component_ID)
        {
	        // Reference_Component_ID is nullable and passed on unchanged; default sort is
	        // CategoryName ascending, with PageSize and PageNum both 0.
	        return new CDAEditorScenarioCategory().GetByForeignKey(AuthUserID, Reference_Component_ID, 
	        enColEditorScenarioCategory.CategoryName, true, 0, 0);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Reference_Component_ID"></param>
        /// <param name="SortColumn"></param>
        /// <param name="SortAscending"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        public virtual CEEditorScenarioCategorys GetByForeignKey(int AuthUserID, int? Reference_Component_ID, enColEditorScenarioCategory SortColumn, bool SortAscending, int PageSize,  int PageNum)
        {
	        return new CDAEditorScenarioCategory().GetByForeignKey(AuthUserID, Reference_Component_ID, SortColumn, SortAscending, PageSize, PageNum);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Reference_Component_ID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        /// <param name="SortColumn"></param>
        /// <param name="SortAscending"></param>
        public virtual CEEditorScenarioCategorys GetSearchByForeignKey(int AuthUserID, int? Reference_Component_ID, string Keyword, int PageSize,  int PageNum, enColEditorScenarioCategory SortColumn, bool SortAscending)
        {
	        return new CDAEditorScenarioCategory().GetSearchByForeignKey(AuthUserID, Reference_Component_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

         /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        public virtual CEEditorScenarioCategorys GetAll(int AuthUserID)
        {
	        return new CDAEditorScenarioCategory().GetAll(AuthUserID);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        public virtual CEEditorScenarioCategorys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
	        return new CDAEditorScenarioCategory().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// This method wraps the generated data object method
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="TopNum"></param>
        public virtual CEEditorScenarioCategorys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
	        return new CDAEditorScenarioCategory().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// This method should be used to validate a CEEditorScenarioCategory. 
        /// To add custom validation rules, edit this method in the class called Base.Business.Service.CSEditorScenarioCategory
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="EditorScenarioCategory">EditorScenarioCategory to be validated</param>
        /// <returns>CValidationResult</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEEditorScenarioCategory EditorScenarioCategory)
        {
        	// No rules are applied here, so every category passes validation unless this method is
        	// overridden.
        	CValidationResult valResult = new CValidationResult();
        	
        	return valResult;
        }
        
        public virtual CEEditorScenarioCategory PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	// appSettings is accepted for a uniform signature but never forwarded.
        	return new CDAEditorScenarioCategory().PerformActionSingle(AuthUserID, action);
        }
        
        public virtual CEEditorScenarioCategorys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	return new CDAEditorScenarioCategory().PerformActionMultiple(AuthUserID, action);
        }
        
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	// Null transaction, so the data object picks its own connection; the overloads that
        	// take cnnTx let the action join the caller's transaction.
        	return new CDAEditorScenarioCategory().PerformActionSingleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
        	return new CDAEditorScenarioCategory().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	return new CDAEditorScenarioCategory().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
        	return new CDAEditorScenarioCategory().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        
    }
}
