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

	public class CSEditorResourcePlatformBase
    {
		#region CRUD methods

        /// <summary>
        /// Save command that takes EditorResourcePlatform object as a parameter
        /// </summary>
        /// <param name="EditorResourcePlatform"></param>
        /// <returns></returns>
		public virtual CEEditorResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform, string saveComment)
        {
			return Save(AuthUserID, appSettings, EditorResourcePlatform, saveComment, null, false );
        } //end Save
        
		public virtual CEEditorResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform, string saveComment, bool deepSave )
        {
			return Save(AuthUserID, appSettings, EditorResourcePlatform, saveComment, null, deepSave);
        } //end Save
        
		public virtual CEEditorResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorResourcePlatform, saveComment, cnnTx, false);
		} //end Save

		public virtual CEEditorResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform, string saveComment, CConnectionTx cnnTx, bool deepSave )
        {
			// All Save overloads end up here. The link and its optional archive row are written on
			// the same cnnTx and committed together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				CDAEditorResourcePlatformBase daBase = new CDAEditorResourcePlatform();
				CEEditorResourcePlatform saved = daBase.Save(AuthUserID, EditorResourcePlatform, cnnTx);

				// The archive decision and contents come from the saved object that the data layer
				// returns, so any TransactionID it set is the one recorded.
				if ( saved.ShouldArchive() )
				{
					// ForceInt turns a missing or unparsable TransactionID into 0, so archiving
					// still goes ahead.
					CEArchive archive = new CEArchive(saved, CLibraryUtils.ForceInt( saved.TransactionID, 0), saveComment );
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				
				// Commit happens only after the save and the archive have both finished; an
				// exception in either one means a rollback instead.
				cnnTx.Commit();
				return saved;
			}
			catch (Exception ex)
			{
				// The transaction is rolled back before the exception is rethrown, so no partial
				// save is left behind.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Close always runs, on success and on failure.
				cnnTx.Close();
			}
        } //end Save
        
        /// <summary>
        /// Delete command that takes an EditorResourcePlatform object as a parameter
        /// </summary>
        /// <param name="EditorResourcePlatform"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform)
        {
			this.Delete(AuthUserID, appSettings, EditorResourcePlatform, null);
        } //end Delete
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatform EditorResourcePlatform, CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				// Archive first, then log, then delete the row, all on one transaction, so the
				// archive and the delete succeed or fail together.
				if ( EditorResourcePlatform.ShouldArchive())
				{
					CEArchive archive = new CEArchive( EditorResourcePlatform, CLibraryUtils.ForceInt( EditorResourcePlatform.TransactionID, 0), "Deleted" );
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// The appSettings cast is needed because LogEntity expects CAppSettings. This log
				// call gets no cnnTx, so a later rollback does not remove its entry.
				CLibraryUtils.LogEntity((CAppSettings)appSettings, EditorResourcePlatform, @"Deleted\");
				// It uses the same "Deleted\" tag as the entity log above.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorResourcePlatform, @"Deleted\", true, cnnTx);
				new CDAEditorResourcePlatform().Delete(AuthUserID, EditorResourcePlatform, cnnTx);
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
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatforms EditorResourcePlatforms)
        {
			this.Delete(AuthUserID, appSettings, EditorResourcePlatforms, null);
        } //end Delete
        
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResourcePlatforms EditorResourcePlatforms, CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				// Items are archived and logged one by one, and the rows are removed together by
				// the single delete call after the loop. With an empty collection the loop is
				// skipped and the delete call and commit still run.
				foreach (CEEditorResourcePlatform EditorResourcePlatform in EditorResourcePlatforms)
				{
					if ( EditorResourcePlatform.ShouldArchive())
					{
						CEArchive archive = new CEArchive( EditorResourcePlatform, CLibraryUtils.ForceInt( EditorResourcePlatform.TransactionID, 0), "Deleted" );
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity((CAppSettings)appSettings, EditorResourcePlatform, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings,  EditorResourcePlatform, @"Deleted\", true, cnnTx);
                }
				// This one delete call covers the whole collection on the shared transaction, so
				// an error rolls back every archive row written in the loop.
				new CDAEditorResourcePlatform().Delete(AuthUserID, EditorResourcePlatforms, cnnTx);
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
        /// Gets a record from the EditorResourcePlatform_ table by primary key.  
        /// </summary><returns>Single instance of CEEditorResourcePlatform or null</returns>
		public virtual CEEditorResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID)
        {
			return new CDAEditorResourcePlatform().GetByPrimaryKey(AuthUserID, Resource_ID, Platform_ID );
        } //end GetByPrimaryKey
        
        /// <summary>
        /// Gets a record from the EditorResourcePlatform_ table by primary key.  
        /// </summary><returns>Single instance of CEEditorResourcePlatform or null</returns>
		public virtual CEEditorResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID, bool Deep_Load)
        {
			// Deep_Load is not forwarded, so this gives the same result as the overload without
			// it.
			return new CDAEditorResourcePlatform().GetByPrimaryKey(AuthUserID, Resource_ID, Platform_ID); 
        } //end GetByPrimaryKey
        
		public virtual CEEditorResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID)
		{
			// This uses the default sort, mAdded ascending, with PageSize and PageNum both 0; the
			// data layer decides what zero paging means.
			return new CDAEditorResourcePlatform().GetByForeignKey(AuthUserID, Resource_ID, Platform_ID, FilterCategoryID, enColEditorResourcePlatform.mAdded, true, 0, 0);
		} //end GetByForeignKey 

		
		public virtual CEEditorResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID, enColEditorResourcePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorResourcePlatform().GetByForeignKey(AuthUserID, Resource_ID, Platform_ID, FilterCategoryID, SortColumn, SortAscending, PageSize, PageNum);
		} //end GetByForeignKey 
		
		/// <summary>
		/// The argument order differs from GetByForeignKey: Keyword and paging come before the sort
		/// column and direction.
		/// </summary>
		public virtual CEEditorResourcePlatforms GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID, string Keyword, int PageSize, int PageNum, enColEditorResourcePlatform SortColumn, bool SortAscending)
		{
			return new CDAEditorResourcePlatform().GetSearchByForeignKey(AuthUserID, Resource_ID, Platform_ID, FilterCategoryID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		} //end GetSearchByForeignKey 
		
		/// <summary>
        /// Gets all records from the EditorResourcePlatform_ table.  
        /// </summary><returns>Collection of CEEditorResourcePlatform</returns>
		public virtual CEEditorResourcePlatforms GetAll(int AuthUserID)
        {
			return new CDAEditorResourcePlatform().GetAll(AuthUserID); 
        } //end GetAll

		public virtual CEEditorResourcePlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorResourcePlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		} //end GetSearch

		public virtual CEEditorResourcePlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
				return new CDAEditorResourcePlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
			} //end GetSearchTop
		#endregion
		
		/// <summary>
		/// No rules are checked here, so the result is always an empty CValidationResult. Save does
		/// not call this method.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorResourcePlatform EditorResourcePlatform)
		{
			CValidationResult vr = new CValidationResult();
			
			return vr;
		} //end Validate
		
		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEEditorResourcePlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResourcePlatform obj = new CDAEditorResourcePlatform().PerformActionSingle(AuthUserID, action);
			return obj;

		} //end PerformActionSingle
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEEditorResourcePlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEEditorResourcePlatforms objs = new CDAEditorResourcePlatform().PerformActionMultiple(AuthUserID, action);
			return objs;
		}

		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// A null connection means the custom action does not take part in any transaction the
			// caller holds.
			return new CDAEditorResourcePlatform().PerformActionSingleCustom(AuthUserID, action, null);

		} //end PerformActionSingleCustom
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID,  CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorResourcePlatform().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
        /// PerformActionSingle command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is passed through so the action runs inside that transaction.
			// Committing and closing it are left to the caller.
			return new CDAEditorResourcePlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);

		} //end PerformActionSingleCustom
		
		/// <summary>
        /// PerformActionMultiple command that takes an action object as a parameter
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorResourcePlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		} //end PerformActionMultipleCustom
	}
}
	#region csmdy:EndFile
	#endregion
