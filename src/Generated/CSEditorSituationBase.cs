/*
 * Service layer for editor situation records, wrapping a new CDAEditorSituation in every method.
 * Saves and deletes run inside one CConnectionTx that is committed on success, rolled back and
 * rethrown on failure, and closed in a finally block. When the entity's ShouldArchive check
 * passes, an archive record is written on that same transaction. Lookups, searches and action
 * methods forward directly to the data layer, and all members are virtual for derived services to
 * override.
 */
using System;

using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

using Base.Data.DataAccess;
using Base.Business.Entities;

namespace Base.Business.Service.Generated
{
	public class CSEditorSituationBase
	{
		#region Save Methods
		
		/// <summary>
		/// Starts a standalone save: null transaction and deepSave false.
		/// </summary>
		public virtual CEEditorSituation Save( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation, string saveComment )
		{
			return Save( AuthUserID, appSettings, EditorSituation, saveComment, null, false );
		}
		
		public virtual CEEditorSituation Save( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation, string saveComment, bool deepSave )
		{
			return Save( AuthUserID, appSettings, EditorSituation, saveComment, null, deepSave );
		}
		
		public virtual CEEditorSituation Save( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation, string saveComment, CConnectionTx cnnTx )
		{
			return Save( AuthUserID, appSettings, EditorSituation, saveComment, cnnTx, false );
		}
		
		public virtual CEEditorSituation Save( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation, string saveComment, CConnectionTx cnnTx, bool deepSave )
		{
			// The object returned here, not the argument, is committed or rolled back and closed
			// by this method, including when the caller supplied a transaction.
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			try
			{
				CEEditorSituation savedEntity;
				// The archive below is built from this returned entity, so it reflects what the
				// data layer saved, including its TransactionID.
				savedEntity = new CDAEditorSituation().Save( AuthUserID, EditorSituation, cnnTx );
				
				if( savedEntity.ShouldArchive() )
				{
					// The archive comment is saveComment, and TransactionID passes through
					// CLibraryUtils.ForceInt with 0 as its second argument. The archive write
					// shares the transaction, so a failure here also reverts the entity save.
					CEArchive archive = new CEArchive( savedEntity, CLibraryUtils.ForceInt( savedEntity.TransactionID, 0), saveComment );
					archive = new CSArchive().Save( AuthUserID, archive, "", cnnTx );
				}
				
				// Commit runs only once the entity and any archive are both written.
				cnnTx.Commit();
				return savedEntity;
			}
			catch( Exception ex )
			{
				// Undoes every write made on cnnTx, then lets the exception reach the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}


		#endregion

		#region Delete Methods
		
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation )
		{
			Delete( AuthUserID, appSettings, EditorSituation, null );
		}
		
		/// <summary>
		/// The order is archive, then the two log calls, then the data-access delete, so the entity
		/// is still whole when the archive is built from it.
		/// </summary>
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorSituation EditorSituation, CConnectionTx cnnTx )
		{
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			try
			{
				if( EditorSituation.ShouldArchive() )
				{
					CEArchive archive = new CEArchive( EditorSituation, CLibraryUtils.ForceInt( EditorSituation.TransactionID, 0), "Deleted" );
					archive = new CSArchive().Save( AuthUserID, archive, "", cnnTx );
				}
				// The file log receives no transaction, but LogArchives on the next line runs on
				// cnnTx; both get the label Deleted\\.
				CLibraryUtils.LogEntity(appSettings, EditorSituation, "Deleted\\");
				new CSArchive().LogArchives( AuthUserID, appSettings, EditorSituation, "Deleted\\", true, cnnTx );
				// If removing the row fails, the rollback also reverts the archive and the
				// LogArchives work already done in this transaction.
				new CDAEditorSituation().Delete( AuthUserID, EditorSituation, cnnTx );
				
				cnnTx.Commit();
				return;
			}
			catch( Exception ex )
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorSituations EditorSituations )
		{
			Delete( AuthUserID, appSettings, EditorSituations, null );
		}
		
		/// <summary>
		/// The loop archives and logs each situation, and one data-access call then deletes the
		/// whole collection. One shared transaction covers all of it, so a single failure reverts
		/// every item. With an empty collection the loop does nothing, but the delete call and
		/// commit still run.
		/// </summary>
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorSituations EditorSituations, CConnectionTx cnnTx )
		{
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			
			try
			{
                foreach (CEEditorSituation EditorSituation in EditorSituations)
                {
                    if (EditorSituation.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(EditorSituation, CLibraryUtils.ForceInt(EditorSituation.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, EditorSituation, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorSituation, "Deleted\\", true, cnnTx);
                }
                new CDAEditorSituation().Delete(AuthUserID, EditorSituations, cnnTx);


                cnnTx.Commit();
				return;
			}
			catch( Exception ex )
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}






		#endregion
		
		#region	Get Methods
		
		public virtual CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID)
		{
			return new CDAEditorSituation().GetByPrimaryKey( AuthUserID, Situation_ID );
		}
		
		public virtual CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID, bool Deep_Load)
		{
			return new CDAEditorSituation().GetByPrimaryKey( AuthUserID, Situation_ID );
		}
		
		/// <summary>
		/// Sorts by Situation_ID ascending and passes 0 as both PageSize and PageNum to the data
		/// layer.
		/// </summary>
		public virtual CEEditorSituations GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID)
		{
			return new CDAEditorSituation().GetByForeignKey( AuthUserID, Classification_ID, ScenarioGroup_ID, enColEditorSituation.Situation_ID, true, 0, 0 );
		}

				public virtual CEEditorSituations GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, enColEditorSituation SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorSituation().GetByForeignKey( AuthUserID, Classification_ID, ScenarioGroup_ID, SortColumn, SortAscending, PageSize, PageNum );
		}

		
		/// <summary>
		/// Paging arguments come before sorting here, the reverse of GetByForeignKey, and are
		/// forwarded in this same order.
		/// </summary>
		public virtual CEEditorSituations GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, string Keyword, int PageSize, int PageNum, enColEditorSituation SortColumn, bool SortAscending)
		{
			return new CDAEditorSituation().GetSearchByForeignKey( AuthUserID, Classification_ID, ScenarioGroup_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending );
		}

		
		public virtual CEEditorSituations GetAll(int AuthUserID)
		{
			return new CDAEditorSituation().GetAll( AuthUserID );
		}
		
		public virtual CEEditorSituations GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorSituation().GetSearch( AuthUserID, Keyword, PageSize, PageNum );
		}


		/// <summary>
		/// Keyword and TopNum reach the data layer without any checks here.
		/// </summary>
		public virtual CEEditorSituations GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAEditorSituation().GetSearchTop( AuthUserID, Keyword, TopNum );
		}




		#endregion
		
		#region Validation
		
		public virtual CValidationResult Validate(int AuthUserID, CEEditorSituation EditorSituation)
		{
			return new CValidationResult();
		}
		
		#endregion
			
		#region	PerformActionSingle Methods
		
		/// <summary>
		/// The action goes to the data layer as is, with no transaction or archive handling added.
		/// </summary>
		public virtual CEEditorSituation PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorSituation().PerformActionSingle( AuthUserID, action );
		}
		
		public virtual CEEditorSituations PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{

			return new CDAEditorSituation().PerformActionMultiple( AuthUserID, action );
		}
		
		#endregion

		#region	PerformCustomActions
		/// <summary>
		/// Passes null as the transaction, so nothing here commits, rolls back or closes a
		/// connection.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action )
		{
			return new CDAEditorSituation().PerformActionSingleCustom( AuthUserID, action, null );
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action )
		{
			return new CDAEditorSituation().PerformActionMultipleCustom( AuthUserID, action, null );
		}

		/// <summary>
		/// Forwards the caller's cnnTx unchanged, so the custom action can run inside work the
		/// caller already started.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
		{
			return new CDAEditorSituation().PerformActionSingleCustom( AuthUserID, action, cnnTx );
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
		{
			return new CDAEditorSituation().PerformActionMultipleCustom( AuthUserID, action, cnnTx );
		}
		#endregion
	}
}
