/*
 * Service layer for EditorForeignType records over CDAEditorForeignType. It keeps no fields and
 * builds a new data-access object per call. Save and the single and collection Delete methods
 * share one pattern: obtain a CConnectionTx through GetConnectionTx, do the data-access work plus
 * archive writes on it, commit, roll back and rethrow on any exception, and close in finally. Its
 * foreign-key queries take no filter ids, only the user, sorting and paging. Lookups, searches,
 * Validate and the actions pass straight through and leave transaction handling to the caller or
 * the data layer.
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
	/// Service Class containing methods used for manupulating records in EditorForeignType
	/// </summary>
	public class CSEditorForeignTypeBase
	{
		#region CRUD Operations

		/// <summary>
		/// Shorthand that passes a null cnnTx and deepSave false to the six-argument Save.
		/// </summary>
		public virtual CEEditorForeignType Save(int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType, string saveComment)
		{
			return Save(AuthUserID, appSettings, EditorForeignType, saveComment, null, false);
		}
		
		public virtual CEEditorForeignType Save(int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorForeignType, saveComment, null, deepSave);
		}
		
		/// <summary>
		/// Passing an existing cnnTx lets the save join it, but the full Save commits and closes
		/// the connection GetConnectionTx returns for it.
		/// </summary>
		public virtual CEEditorForeignType Save(int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorForeignType, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Method that Saves a record in the database.
		/// </summary>
		/// <param name="AuthUserID">Authenticated User making this call</param>
		/// <param name="appSettings">App settings</param>
		/// <param name="EditorForeignType">Object to be ssaved</param>
		/// <param name="cnnTx">Open connection</param>
		/// <returns>The saved record. Identical to the input one but might not have 
		/// the same exactly data (i.e. generated columns, etc)</returns>
		public virtual CEEditorForeignType Save(int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Everything below, including the finally block, works on this returned connection
			// rather than on the argument.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
			    // Call save on the DB object												
				CEEditorForeignType savedObject = new CDAEditorForeignType().Save(AuthUserID, EditorForeignType, cnnTx);
				// Archive the object
				if(savedObject.ShouldArchive())
				{
					// The archive snapshot is taken from the object the data layer returned, with
					// its TransactionID run through ForceInt with 0 as the second argument.
					CEArchive archive = new CEArchive(savedObject, CLibraryUtils.ForceInt(savedObject.TransactionID, 0), saveComment);
					// Shares cnnTx with the record save, so an exception here rolls both back; the
					// reassigned archive is not read again.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					// We don't care for the "save-saved" archived object. Use the one passed in.
				}
				// Commit follows both writes, so the record and its archive are kept or discarded
				// together.
				cnnTx.Commit();
				return savedObject;
			}
			catch(Exception ex)
			{
				// Rollback runs before the rethrow so that no partial record or archive stays in
				// the open transaction.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}			
		}
										
		
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType)
		{
			Delete(AuthUserID, appSettings, EditorForeignType, null);
		}
										
		
		/// <summary>
		/// Delete item from the database
		/// </summary>
		/// <param name="EditorForeignType">Object to Delete</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorForeignType EditorForeignType, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try 
			{
				// The archive and the logs are written first and the row is deleted last, all on
				// the same cnnTx, so a failing delete also undoes the archive.
				if(EditorForeignType.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorForeignType, CLibraryUtils.ForceInt(EditorForeignType.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// LogEntity receives appSettings but not cnnTx, while LogArchives below is given
				// the open transaction.
				CLibraryUtils.LogEntity(appSettings, EditorForeignType, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorForeignType, "Deleted\\", true, cnnTx);
				new CDAEditorForeignType().Delete(AuthUserID, EditorForeignType, cnnTx);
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
		
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorForeignTypes EditorForeignTypes)
		{
			Delete(AuthUserID, appSettings, EditorForeignTypes, null);
		}
										
		
		/// <summary>
		/// Delete collection of items from the database
		/// </summary>
		/// <param name="EditorForeignTypes">Collection of objects to Delete</param>
		public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEEditorForeignTypes EditorForeignTypes, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try 
			{
				// Each item is archived and logged in turn, then a single Delete removes the whole
				// collection; with no items the loop does nothing and Delete and Commit still run.
				foreach(CEEditorForeignType EditorForeignType in EditorForeignTypes)
				{
					if(EditorForeignType.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorForeignType, CLibraryUtils.ForceInt(EditorForeignType.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, EditorForeignType, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorForeignType, "Deleted\\", true, cnnTx);
				}
				// An exception from this collection delete rolls back every archive the loop
				// wrote.
				new CDAEditorForeignType().Delete(AuthUserID, EditorForeignTypes, cnnTx);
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
		/// Plain pass-through with no transaction; the data layer decides the result for an id that
		/// does not exist.
		/// </summary>
		public virtual CEEditorForeignType GetByPrimaryKey (int AuthUserID, int EditorForeignType_ID)
		{
			return new CDAEditorForeignType().GetByPrimaryKey(AuthUserID, EditorForeignType_ID);
		}

		/// <summary>
		/// Get an instance of EditorForeignType via primary key
		/// </summary>
		/// <param name="AuthUserID"></param>
		/// <param name="EditorForeignType_ID">Identity of the record</param>
		/// <param name="Deep_Load">Use BaseDeepLoad or not</param>
		/// <returns>CEEditorForeignType object</returns>
		public virtual CEEditorForeignType GetByPrimaryKey (int AuthUserID, int EditorForeignType_ID, bool Deep_Load)
		{
			return new CDAEditorForeignType().GetByPrimaryKey(AuthUserID, EditorForeignType_ID);
		}
		
		/// <summary>
		/// This type has no filter ids, so the foreign-key query takes only AuthUserID.
		/// </summary>
		public virtual CEEditorForeignTypes GetByForeignKey(
		int AuthUserID
		)
		{
            return new CDAEditorForeignType().GetByForeignKey(
    		AuthUserID);
		}
		
		/// <summary>
		/// The paged form puts SortColumn and SortAscending before PageSize and PageNum.
		/// </summary>
		public virtual CEEditorForeignTypes GetByForeignKey(
		int AuthUserID,
		enColEditorForeignType SortColumn,
		bool SortAscending,
		int PageSize,
		int PageNum
		)
		{
			return new CDAEditorForeignType().GetByForeignKey(
            		AuthUserID, 
            		SortColumn,
            		SortAscending,
            		PageSize, 
            		PageNum);
		}
		
		/// <summary>
		/// The search form reverses that order, putting Keyword, PageSize and PageNum before the
		/// sort arguments.
		/// </summary>
		public virtual CEEditorForeignTypes GetSearchByForeignKey(
		int AuthUserID,
		string Keyword, 
		int PageSize, 
		int PageNum,
		enColEditorForeignType SortColumn,
		bool SortAscending
		)
		{
			return new CDAEditorForeignType().GetSearchByForeignKey(
    		AuthUserID,
			Keyword, 
			PageSize, 
			PageNum, 
			SortColumn, 
			SortAscending);
		}
		
		
		public virtual CEEditorForeignTypes GetAll (int AuthUserID)
		{
			return new CDAEditorForeignType().GetAll(AuthUserID);
		}

        /// <summary>
        /// GetSearch is paged by PageSize and PageNum, while GetSearchTop takes only TopNum.
        /// </summary>
        public virtual CEEditorForeignTypes GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAEditorForeignType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
		
		public virtual CEEditorForeignTypes GetSearchTop (int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAEditorForeignType().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		#endregion CRUD Operations

		/// <summary>
		/// Method to validate the EditorForeignType
		/// </summary>
		/// <param name="AuthUserID"></param>
		/// <param name="EditorForeignType"></param>
		/// <returns></returns>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorForeignType EditorForeignType)
		{
			// Returns a fresh CValidationResult with nothing added; overriding this virtual method
			// is how a subclass adds checks.
			return new CValidationResult();
		}

		#region Actions

		/// <summary>
		/// Actions without cnnTx call the data layer with no connection argument and do no commit
		/// or close here.
		/// </summary>
		public virtual CEEditorForeignType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorForeignType().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEEditorForeignTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorForeignType().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorForeignType().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorForeignType().PerformActionMultipleCustom(AuthUserID, action);
		}

		/// <summary>
		/// The caller's cnnTx is passed through untouched, so committing, rolling back and closing
		/// it stay the caller's job.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
        	return new CDAEditorForeignType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorForeignType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion Actions
	}
}
