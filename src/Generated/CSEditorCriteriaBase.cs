/*
 * Service layer for EditorCriteria records that wraps CDAEditorCriteria. It holds no state and
 * creates a new data-access object on every call. Save and both Delete forms run inside one
 * CConnectionTx obtained from GetConnectionTx. The data-access write and any archive record share
 * that transaction, which is then committed, or rolled back with the exception rethrown, and
 * closed in finally. Reads, validation and actions pass their arguments straight to the data layer
 * without committing or closing anything. Every member is virtual, so a derived service can
 * override any step.
 */
using System;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Service Class containing methods used for manupulating records in EditorCriteria
	/// </summary>
	public class CSEditorCriteriaBase
	{
		#region CRUD Operations

		/// <summary>
		/// Convenience overload that forwards a null cnnTx and deepSave false to the full Save,
		/// leaving GetConnectionTx to supply the connection.
		/// </summary>
		public virtual CEEditorCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, string saveComment)
		{
			return Save(AuthUserID, appSettings, EditorCriteria, saveComment, null, false);
		}
		
		public virtual CEEditorCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorCriteria, saveComment, null, deepSave);
		}
		
		/// <summary>
		/// Use this form to run the save on a caller's connection; the full Save still commits and
		/// closes whatever GetConnectionTx hands back for it.
		/// </summary>
		public virtual CEEditorCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorCriteria, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Method that Saves a record in the database.
		/// </summary>
		/// <param name="AuthUserID">Authenticated User making this call</param>
		/// <param name="appSettings">App settings</param>
		/// <param name="EditorCriteria">Object to be ssaved</param>
		/// <param name="cnnTx">Open connection</param>
		/// <returns>The saved record. Identical to the input one but might not have 
		/// the same exactly data (i.e. generated columns, etc)</returns>
		public virtual CEEditorCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The parameter is reassigned so that Commit, Rollback and Close below all act on the
			// object GetConnectionTx returns, which need not be the argument itself.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    // Call save on the DB object												
				CEEditorCriteria savedObject = new CDAEditorCriteria().Save(AuthUserID, EditorCriteria, cnnTx);
				// Archive the object
				if(savedObject.ShouldArchive())
				{
					// The archive is built from savedObject rather than the input, so it reflects
					// what the data layer returned; the transaction id goes through ForceInt with
					// 0 as its second argument.
					CEArchive archive = new CEArchive(savedObject, CLibraryUtils.ForceInt(savedObject.TransactionID, 0), saveComment);
					// The archive save joins the same cnnTx, so if it throws, the record save is
					// rolled back as well; the archive object it returns is not used afterwards.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					// We don't care for the "save-saved" archived object. Use the one passed in.
				}
				// Commit comes only after both the record and its archive are written; the return
				// value is produced before finally closes the connection.
				cnnTx.Commit();
				return savedObject;
			}
			catch(Exception ex)
			{
				// Rolls back the data-access write together with any archive written in this
				// transaction, then hands the exception on to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}			
		}
										
		
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria)
		{
			Delete(AuthUserID, appSettings, EditorCriteria, null);
		}
										
		
		/// <summary>
		/// Delete item from the database
		/// </summary>
		/// <param name="EditorCriteria">Object to Delete</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try 
			{
				// Order matters: the archive copy and logs are written while the record still
				// exists and the row is removed last, so a failed delete also undoes the archive
				// row.
				if(EditorCriteria.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorCriteria, CLibraryUtils.ForceInt(EditorCriteria.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Unlike the archive calls around it, LogEntity is not handed cnnTx.
				CLibraryUtils.LogEntity(appSettings, EditorCriteria, "Deleted\\");
				// LogArchives gets the same "Deleted\\" tag as LogEntity, the flag true, and the
				// open transaction.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteria, "Deleted\\", true, cnnTx);
				new CDAEditorCriteria().Delete(AuthUserID, EditorCriteria, cnnTx);
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}			
		}
		
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorCriterias EditorCriterias)
		{
			Delete(AuthUserID, appSettings, EditorCriterias, null);
		}
										
		
		/// <summary>
		/// Delete collection of items from the database
		/// </summary>
		/// <param name="EditorCriterias">Collection of objects to Delete</param>
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorCriterias EditorCriterias, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try 
			{
				// Archiving and logging happen per item, but the rows are removed by one
				// collection-level Delete afterwards; an empty collection skips the loop and still
				// reaches that Delete and Commit.
				foreach(CEEditorCriteria EditorCriteria in EditorCriterias)
				{
					if(EditorCriteria.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorCriteria, CLibraryUtils.ForceInt(EditorCriteria.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, EditorCriteria, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteria, "Deleted\\", true, cnnTx);
				}
				// If this bulk delete throws, Rollback also discards every archive written in the
				// loop, because they all share cnnTx.
				new CDAEditorCriteria().Delete(AuthUserID, EditorCriterias, cnnTx);
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}			
		}

		/// <summary>
		/// Reads open no transaction here; what comes back for an unknown id is decided by
		/// CDAEditorCriteria.
		/// </summary>
		public virtual CEEditorCriteria GetByPrimaryKey (int AuthUserID, int EditorCriteria_ID)
		{
			return new CDAEditorCriteria().GetByPrimaryKey(AuthUserID, EditorCriteria_ID);
		}

		/// <summary>
		/// Get an instance of EditorCriteria via primary key
		/// </summary>
		/// <param name="AuthUserID"></param>
		/// <param name="EditorCriteria_ID">Identity of the record</param>
		/// <param name="Deep_Load">Use BaseDeepLoad or not</param>
		/// <returns>CEEditorCriteria object</returns>
		public virtual CEEditorCriteria GetByPrimaryKey (int AuthUserID, int EditorCriteria_ID, bool Deep_Load)
		{
			return new CDAEditorCriteria().GetByPrimaryKey(AuthUserID, EditorCriteria_ID);
		}
		
		/// <summary>
		/// The five filter values are forwarded in the same order, and how each one is matched is
		/// decided by the data layer.
		/// </summary>
		public virtual CEEditorCriterias GetByForeignKey(
		int AuthUserID,
		int EditorForeignType_ID,
		int Is_Editable,
		int Can_Delete,
		int FilterEditorGroupID,
		int FilterPermissionEditorGroupID
		)
		{
            return new CDAEditorCriteria().GetByForeignKey(
    		AuthUserID,
    		EditorForeignType_ID,
    		Is_Editable,
    		Can_Delete,
    		FilterEditorGroupID,
    		FilterPermissionEditorGroupID);
		}
		
		/// <summary>
		/// Same filters plus sorting and paging; here the sort arguments come before PageSize and
		/// PageNum.
		/// </summary>
		public virtual CEEditorCriterias GetByForeignKey(
		int AuthUserID,
		int EditorForeignType_ID,
		int Is_Editable,
		int Can_Delete,
		int FilterEditorGroupID,
		int FilterPermissionEditorGroupID,
		enColEditorCriteria SortColumn,
		bool SortAscending,
		int PageSize,
		int PageNum
		)
		{
			return new CDAEditorCriteria().GetByForeignKey(
            		AuthUserID, 
            		EditorForeignType_ID,
            		Is_Editable,
            		Can_Delete,
            		FilterEditorGroupID,
            		FilterPermissionEditorGroupID,
            		SortColumn,
            		SortAscending,
            		PageSize, 
            		PageNum);
		}
		
		/// <summary>
		/// Argument order differs from the paged GetByForeignKey: Keyword, PageSize and PageNum
		/// come before SortColumn and SortAscending, so take care when switching between the two
		/// calls.
		/// </summary>
		public virtual CEEditorCriterias GetSearchByForeignKey(
		int AuthUserID,
		int EditorForeignType_ID,
		int Is_Editable,
		int Can_Delete,
		int FilterEditorGroupID,
		int FilterPermissionEditorGroupID,
		string Keyword, 
		int PageSize, 
		int PageNum,
		enColEditorCriteria SortColumn,
		bool SortAscending
		)
		{
			return new CDAEditorCriteria().GetSearchByForeignKey(
    		AuthUserID,
    		EditorForeignType_ID,
    		Is_Editable,
    		Can_Delete,
    		FilterEditorGroupID,
    		FilterPermissionEditorGroupID,
			Keyword, 
			PageSize, 
			PageNum, 
			SortColumn, 
			SortAscending);
		}
		
		
		public virtual CEEditorCriterias GetAll (int AuthUserID)
		{
			return new CDAEditorCriteria().GetAll(AuthUserID);
		}

        /// <summary>
        /// GetSearch takes PageSize and PageNum, while GetSearchTop below takes a single TopNum in
        /// their place.
        /// </summary>
        public virtual CEEditorCriterias GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAEditorCriteria().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
		
		public virtual CEEditorCriterias GetSearchTop (int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAEditorCriteria().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		#endregion CRUD Operations

		/// <summary>
		/// Method to validate the EditorCriteria
		/// </summary>
		/// <param name="AuthUserID"></param>
		/// <param name="EditorCriteria"></param>
		/// <returns></returns>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorCriteria EditorCriteria)
		{
			// Returns a new CValidationResult with nothing added; a derived service can override
			// this to add its own checks.
			return new CValidationResult();
		}

		#region Actions

		/// <summary>
		/// These action overloads call the data layer without any connection argument, and nothing
		/// here commits or closes.
		/// </summary>
		public virtual CEEditorCriteria PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteria().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEEditorCriterias PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteria().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteria().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteria().PerformActionMultipleCustom(AuthUserID, action);
		}

		/// <summary>
		/// With a cnnTx the action runs on the caller's connection; this method neither commits,
		/// rolls back nor closes it, so the caller must.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
        	return new CDAEditorCriteria().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorCriteria().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion Actions
	}
}
