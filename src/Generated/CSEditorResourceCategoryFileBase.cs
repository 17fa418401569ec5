/*
 * Service layer for one entity type that wraps its data-access class. Save and Delete run inside a
 * CConnectionTx: they write the entity, optionally write an archive record, and for deletes also
 * log the entity, then commit on success or roll back on any exception, and always close. Reads,
 * validation and custom actions create a new data-access object per call and return its result
 * directly. Shorter overloads pass a null transaction and defaults into the fullest overload,
 * where CConnectionTx.GetConnectionTx resolves the transaction actually used.
 */
namespace Base.Business.Service.Generated
{
	using System;
	using Welravia.Web.Utils;
	
	using Base.Business.Entities;
	using CEArchive = Base.Business.Entities.CEArchive;
	using CSArchive = Base.Business.Service.CSArchive;
	using CAppSettings = Welravia.Library.Entities.CAppSettings;
	using Base.Data.DataAccess;
	using Base.Data.DataAccess.Generated;
	using Welravia.Library.Utils;
	using Welravia.Library.Entities;

	using Welravia.Library;

	/// <summary>
	/// The class declares no fields and every member is virtual, so a derived class can replace any
	/// single step while each call builds its own data-access and archive objects.
	/// </summary>
	public class CSEditorResourceCategoryFileBase
    {
		#region CRUD methods

        /// <summary>
        /// Save command that takes EditorResourceCategoryFile object as a parameter
        /// </summary>
        /// <param name="EditorResourceCategoryFile"></param>
        /// <returns></returns>
		public virtual CEEditorResourceCategoryFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, string saveComment)
        {
			// Passes a null transaction and deepSave false into the full overload.
			return Save(AuthUserID, appSettings, EditorResourceCategoryFile, saveComment, null, false );
        } //end Save
        
		public virtual CEEditorResourceCategoryFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, string saveComment, bool deepSave )
        {
			// The null transaction leaves GetConnectionTx in the full overload to decide which
			// transaction the save and archive share.
			return Save(AuthUserID, appSettings, EditorResourceCategoryFile, saveComment, null, deepSave);
        } //end Save
        
		public virtual CEEditorResourceCategoryFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorResourceCategoryFile, saveComment, cnnTx, false);
		} //end Save

		public virtual CEEditorResourceCategoryFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, string saveComment, CConnectionTx cnnTx, bool deepSave )
        {
			// Commit, Rollback and Close below all act on the object returned here, including when
			// the caller supplied its own transaction.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				CDAEditorResourceCategoryFileBase daBase = new CDAEditorResourceCategoryFile();
				// From here on the entity returned by the data-access save is used, not the
				// argument, both for the archive and as the method's result.
				CEEditorResourceCategoryFile saved = daBase.Save(AuthUserID, EditorResourceCategoryFile, cnnTx);

				if ( saved.ShouldArchive() )
				{
					// The archive snapshots the saved entity together with its TransactionID
					// converted by ForceInt, with the caller's saveComment attached.
					CEArchive archive = new CEArchive(saved, CLibraryUtils.ForceInt( saved.TransactionID, 0), saveComment );
					// Writing the archive on the same cnnTx ties it to the entity save, so both
					// commit or roll back together.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				
				// Commit happens only after both writes succeed; an exception from the archive
				// save lands in the catch and also rolls back the entity save.
				cnnTx.Commit();
				return saved;
			}
			catch (Exception ex)
			{
				// Rollback runs before the exception is rethrown, so the caller sees the original
				// failure after the writes have been undone.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs after both commit and rollback, so the transaction is closed on every path
				// out of the method.
				cnnTx.Close();
			}
        } //end Save
        
        /// <summary>
        /// Delete command that takes an EditorResourceCategoryFile object as a parameter
        /// </summary>
        /// <param name="EditorResourceCategoryFile"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile)
        {
			// Delegates with a null transaction, like the short Save overloads.
			this.Delete(AuthUserID, appSettings, EditorResourceCategoryFile, null);
        } //end Delete
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				// The archive is built from the in-memory object passed in, before the data-access
				// delete runs, using the fixed comment Deleted instead of a caller comment.
				if ( EditorResourceCategoryFile.ShouldArchive())
				{
					CEArchive archive = new CEArchive( EditorResourceCategoryFile, CLibraryUtils.ForceInt( EditorResourceCategoryFile.TransactionID, 0), "Deleted" );
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// The cast to CAppSettings throws InvalidCastException if appSettings is a
				// CEAppSettings that is not also a CAppSettings; LogEntity is given no transaction
				// object, unlike the calls around it.
				CLibraryUtils.LogEntity((CAppSettings)appSettings, EditorResourceCategoryFile, @"Deleted\");
				// LogArchives shares cnnTx, so it is rolled back together with the archive write
				// if the delete fails.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorResourceCategoryFile, @"Deleted\", true, cnnTx);
				// The row delete is the last write, so the archive and log steps above have
				// already run when it executes.
				new CDAEditorResourceCategoryFile().Delete(AuthUserID, EditorResourceCategoryFile, cnnTx);
                cnnTx.Commit();
			}
			catch (Exception ex)
			{
				// Rolling back here undoes the archive write as well as any partial delete done on
				// this transaction.
				cnnTx.Rollback(); 
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
        } //end Delete
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFiles EditorResourceCategoryFiles)
        {
			// Same delegation pattern for a whole collection.
			this.Delete(AuthUserID, appSettings, EditorResourceCategoryFiles, null);
        } //end Delete
        
		/// <summary>
		/// Archives and logs each item, then deletes the whole collection in one data-access call
		/// and commits once; a failure on any item rolls back every item. An empty collection skips
		/// the loop but still calls the data-access delete and commits.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFiles EditorResourceCategoryFiles, CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				// Each item gets its own archive and log entry, in collection order, before
				// anything is deleted.
				foreach (CEEditorResourceCategoryFile EditorResourceCategoryFile in EditorResourceCategoryFiles)
				{
					if ( EditorResourceCategoryFile.ShouldArchive())
					{
						CEArchive archive = new CEArchive( EditorResourceCategoryFile, CLibraryUtils.ForceInt( EditorResourceCategoryFile.TransactionID, 0), "Deleted" );
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity((CAppSettings)appSettings, EditorResourceCategoryFile, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings,  EditorResourceCategoryFile, @"Deleted\", true, cnnTx);
                }
				// A single call removes all items, so rows are deleted only after every item has
				// been archived and logged.
				new CDAEditorResourceCategoryFile().Delete(AuthUserID, EditorResourceCategoryFiles, cnnTx);
				cnnTx.Commit();
			}
			catch (Exception ex)
			{
				cnnTx.Rollback(); 
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
        } //end Delete
        #endregion
		#region Get methods
        
        /// <summary>
        /// Gets a record from the EditorResourceCategoryFile_ table by primary key.  
        /// </summary><returns>Single instance of CEEditorResourceCategoryFile or null</returns>
		public virtual CEEditorResourceCategoryFile GetByPrimaryKey(int AuthUserID, int Category_ID, int Resource_ID)
        {
			// Read-only pass-through with no transaction; per the summary, null is returned when
			// no row matches.
			return new CDAEditorResourceCategoryFile().GetByPrimaryKey(AuthUserID, Category_ID, Resource_ID );
        } //end GetByPrimaryKey
        
        /// <summary>
        /// Gets a record from the EditorResourceCategoryFile_ table by primary key.  
        /// </summary><returns>Single instance of CEEditorResourceCategoryFile or null</returns>
		public virtual CEEditorResourceCategoryFile GetByPrimaryKey(int AuthUserID, int Category_ID, int Resource_ID, bool Deep_Load)
        {
			return new CDAEditorResourceCategoryFile().GetByPrimaryKey(AuthUserID, Category_ID, Resource_ID); 
        } //end GetByPrimaryKey
        
		public virtual CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID)
		{
			// Fills in fixed defaults: sorted by mAdded ascending, with PageSize and PageNum both
			// 0 passed to the data-access layer.
			return new CDAEditorResourceCategoryFile().GetByForeignKey(AuthUserID, Category_ID, Resource_ID, FilterResourcePlatformID, IsFilterResourceRoleID, enColEditorResourceCategoryFile.mAdded, true, 0, 0);
		} //end GetByForeignKey 

		
		public virtual CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, enColEditorResourceCategoryFile SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorResourceCategoryFile().GetByForeignKey(AuthUserID, Category_ID, Resource_ID, FilterResourcePlatformID, IsFilterResourceRoleID, SortColumn, SortAscending, PageSize, PageNum);
		} //end GetByForeignKey 
		
		/// <summary>
		/// Takes Keyword, PageSize and PageNum before the sort arguments, the reverse of the paged
		/// GetByForeignKey overload, so positional callers must match this order.
		/// </summary>
		public virtual CEEditorResourceCategoryFiles GetSearchByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategoryFile SortColumn, bool SortAscending)
		{
			return new CDAEditorResourceCategoryFile().GetSearchByForeignKey(AuthUserID, Category_ID, Resource_ID, FilterResourcePlatformID, IsFilterResourceRoleID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		} //end GetSearchByForeignKey 
		
		/// <summary>
        /// Gets all records from the EditorResourceCategoryFile_ table.  
        /// </summary><returns>Collection of CEEditorResourceCategoryFile</returns>
		public virtual CEEditorResourceCategoryFiles GetAll(int AuthUserID)
        {
			// Returns whatever collection the data-access layer builds for this user, with no
			// paging or filtering applied here.
			return new CDAEditorResourceCategoryFile().GetAll(AuthUserID); 
        } //end GetAll

		public virtual CEEditorResourceCategoryFiles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorResourceCategoryFile().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		} //end GetSearch

		public virtual CEEditorResourceCategoryFiles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
				// TopNum is forwarded unchanged; any limit on it is applied below this layer.
				return new CDAEditorResourceCategoryFile().GetSearchTop(AuthUserID, Keyword, TopNum);
			} //end GetSearchTop
		#endregion
		
		public virtual CValidationResult Validate(int AuthUserID, CEEditorResourceCategoryFile EditorResourceCategoryFile)
		{
			// No check is run here, so the result holds only what its constructor sets; derived
			// classes can override Validate to add rules.
			CValidationResult vr = new CValidationResult();
			
			return vr;
		} //end Validate
		
		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEEditorResourceCategoryFile PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Runs without a transaction object, unlike the Custom overloads that accept one.
			CEEditorResourceCategoryFile obj = new CDAEditorResourceCategoryFile().PerformActionSingle(AuthUserID, action);
			return obj;

		} //end PerformActionSingle
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEEditorResourceCategoryFiles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResourceCategoryFiles objs = new CDAEditorResourceCategoryFile().PerformActionMultiple(AuthUserID, action);
			return objs;
		}

		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes an explicit null transaction to the data-access call.
			return new CDAEditorResourceCategoryFile().PerformActionSingleCustom(AuthUserID, action, null);

		} //end PerformActionSingleCustom
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,  CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorResourceCategoryFile().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Unlike Save and Delete, this method does not commit, roll back or close cnnTx, so
			// control of that transaction stays with whoever passed it.
			return new CDAEditorResourceCategoryFile().PerformActionSingleCustom(AuthUserID, action, cnnTx);

		} //end PerformActionSingleCustom
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// As with the single overload, cnnTx is handed on and never committed, rolled back or
			// closed here.
			return new CDAEditorResourceCategoryFile().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		} //end PerformActionMultipleCustom
	}
}
	#region csmdy:EndFile
	#endregion
