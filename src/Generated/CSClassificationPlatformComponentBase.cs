/*
 * Provides the service operations for classification-platform-component records. Each method
 * creates a CDAClassificationPlatformComponent data-access object and forwards to it, and write
 * operations add transaction handling and archiving. The Save and Delete overloads all end in the
 * overload that takes a CConnectionTx. That overload gets its connection from
 * CConnectionTx.GetConnectionTx and runs the data call plus any archive or log writes on that same
 * connection. It then commits, or rolls back and rethrows on an exception, and always closes the
 * connection in finally. Reads and action calls open no transaction here and go straight to the
 * data layer.
 */
using System;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Base.Business.Entities.Generated;

namespace Base.Business.Service.Generated
{
	//------------------------------------------------------------------
	//	MEMBERS FOR CSClassificationPlatformComponent
	//
	// CodeDesign 1.4 - 11/20/2017
	//
	//------------------------------------------------------------------

	public class CSClassificationPlatformComponentBase
	{
		// ------------------------- CONSTRUCTORS -------------------------

		// ------------------------- KEY METHODS -------------------------
		public virtual CEClassificationPlatformComponent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent, string saveComment)
		{
			// Passes null for cnnTx and false for deepSave, so the main overload gets its
			// connection from CConnectionTx.GetConnectionTx.
			return Save(AuthUserID, appSettings, ClassificationPlatformComponent, saveComment, null, false);
		}
		public virtual CEClassificationPlatformComponent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatformComponent, saveComment, null, deepSave);
		}
		public virtual CEClassificationPlatformComponent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatformComponent, saveComment, cnnTx, false);
		}
		public virtual CEClassificationPlatformComponent Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Commit, Rollback and Close below are all called on the object returned here, whether
			// or not the caller supplied cnnTx.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
				// The data layer's return value is what gets archived and returned, so the archive
				// reads the saved entity's TransactionID rather than the one on the argument.
				CEClassificationPlatformComponent savedClassificationPlatformComponent = daClassificationPlatformComponent.Save(AuthUserID, ClassificationPlatformComponent, cnnTx);

				// The archive is written on the same cnnTx after the record save, with 0 passed as
				// ForceInt's fallback for TransactionID and saveComment as its comment. If
				// archiving throws, the catch rolls back the record save too.
				if (savedClassificationPlatformComponent.ShouldArchive())
				{
					//Save archive
					CEArchive myArchive = new CEArchive(savedClassificationPlatformComponent, CLibraryUtils.ForceInt(savedClassificationPlatformComponent.TransactionID, 0), saveComment);
					myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
				}

				// Commit is reached only after the record save and any archive save have both
				// returned without an exception.
				cnnTx.Commit();
				return savedClassificationPlatformComponent;
			}
			catch (Exception ex)
			{
				// Rolling back undoes the record and archive writes together, and the exception
				// then goes back to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs on success and failure alike, after the commit or the rollback.
				cnnTx.Close();
			}
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatformComponent, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponent ClassificationPlatformComponent, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Save archive
				if (ClassificationPlatformComponent.ShouldArchive())
				{
					// The archive is saved before the row is deleted, using the fixed comment
					// "Deleted", so it captures the entity as it was passed in.
					CEArchive myArchive = new CEArchive(ClassificationPlatformComponent, CLibraryUtils.ForceInt(ClassificationPlatformComponent.TransactionID, 0), "Deleted");
					myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
				}
				// LogEntity receives no connection, while LogArchives shares cnnTx, so only the
				// latter's work falls inside this transaction.
				CLibraryUtils.LogEntity(appSettings, ClassificationPlatformComponent, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformComponent, "Deleted\\", true, cnnTx);

				// Row removal is the last step before commit, and an exception from it rolls back
				// the archive save made above.
				new CDAClassificationPlatformComponent().Delete(AuthUserID, ClassificationPlatformComponent, cnnTx);

				cnnTx.Commit();
				return;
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
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponents ClassificationPlatformComponents)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatformComponents, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformComponents ClassificationPlatformComponents, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Each entity gets its own archive and log calls inside the loop. An empty
				// collection skips the loop, but the bulk delete and the commit below still run.
				foreach (CEClassificationPlatformComponent ClassificationPlatformComponent in ClassificationPlatformComponents)
				{
					//Save archive
					if (ClassificationPlatformComponent.ShouldArchive())
					{
						CEArchive myArchive = new CEArchive(ClassificationPlatformComponent, CLibraryUtils.ForceInt(ClassificationPlatformComponent.TransactionID, 0), "Deleted");
						myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, ClassificationPlatformComponent, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformComponent, "Deleted\\", true, cnnTx);

				}
				// A single data-layer Delete takes the whole collection, and only after every item
				// has been archived and logged. A failure at any point rolls back every item's
				// archive writes.
				new CDAClassificationPlatformComponent().Delete(AuthUserID, ClassificationPlatformComponents, cnnTx);

				cnnTx.Commit();
				return;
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
		}
		
		/// <summary>
		/// Uses a composite key: ClassificationPlatform_ID and Component_ID together select one
		/// record.
		/// </summary>
		public virtual CEClassificationPlatformComponent GetByPrimaryKey(int AuthUserID, Int32 ClassificationPlatform_ID, Int32 Component_ID)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetByPrimaryKey(AuthUserID, ClassificationPlatform_ID, Component_ID);
		}
		public virtual CEClassificationPlatformComponent GetByPrimaryKey(int AuthUserID, Int32 ClassificationPlatform_ID, Int32 Component_ID, bool Deep_Load)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetByPrimaryKey(AuthUserID, ClassificationPlatform_ID, Component_ID);
		}
		
		public virtual CEClassificationPlatformComponents GetByForeignKey(int AuthUserID, Int32 ClassificationPlatform_ID, Int32 Component_ID, Int32 HasMultipleEditorGroups)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			// This shorthand passes 0 as the sort column, true for ascending, and 0 for both page
			// size and page number.
			return daClassificationPlatformComponent.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, HasMultipleEditorGroups, 0, true, 0, 0);
		}
		public virtual CEClassificationPlatformComponents GetByForeignKey(int AuthUserID, Int32 ClassificationPlatform_ID, Int32 Component_ID, Int32 HasMultipleEditorGroups, enColClassificationPlatformComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, HasMultipleEditorGroups, SortColumn, SortAscending, PageSize, PageNum);
		}
		

		/// <summary>
		/// Keyword and paging come before the sort arguments here, the reverse of the order
		/// GetByForeignKey uses.
		/// </summary>
		public virtual CEClassificationPlatformComponents GetSearchByForeignKey(int AuthUserID, Int32 ClassificationPlatform_ID, Int32 Component_ID, Int32 HasMultipleEditorGroups, string Keyword, int PageSize, int PageNum, enColClassificationPlatformComponent SortColumn, bool SortAscending)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetSearchByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, HasMultipleEditorGroups, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		public virtual CEClassificationPlatformComponents GetAll(int AuthUserID)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetAll(AuthUserID);
		}
		public virtual CEClassificationPlatformComponents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		public virtual CEClassificationPlatformComponents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDAClassificationPlatformComponentBase daClassificationPlatformComponent = new CDAClassificationPlatformComponent();
			return daClassificationPlatformComponent.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual CValidationResult Validate(int AuthUserID, CEClassificationPlatformComponent ClassificationPlatformComponent)
		{
			CValidationResult myResult = new CValidationResult();
			return myResult;
		}


		//------------------------------------------------------------------
		// CODE LIBRARY CALLS																
		//------------------------------------------------------------------		
		// Retrieve Actions
		// CEClassificationPlatformComponent Actions
		public virtual CEClassificationPlatformComponent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			return myData.PerformActionSingle(AuthUserID, action);
		}

		public virtual CEClassificationPlatformComponents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			return myData.PerformActionMultiple(AuthUserID, action);
		}
		// Custom Actions

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null for the connection, while the overloads below forward a caller's cnnTx
			// instead. Unlike Save and Delete, no commit, rollback or close happens in these
			// action methods.
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			return myData.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			return myData.PerformActionMultipleCustom(AuthUserID, action, null);
		}
		// In transaction
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			// The caller's cnnTx goes straight to the data layer, and this class neither commits
			// nor closes it, so transaction control stays with the caller.
			return myData.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAClassificationPlatformComponentBase myData = new CDAClassificationPlatformComponent();
			return myData.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}
}
