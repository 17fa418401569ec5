/*
 * Service layer for editor rationale records: every method creates a fresh CDAEditorRationale and
 * forwards to it, adding transaction handling and archiving around writes. The Save and Delete
 * overloads all lead into one full overload. That overload gets a CConnectionTx, runs the
 * data-access write and any archive and log steps on it, then commits. On any exception it rolls
 * back and rethrows, and in every case it closes the transaction in a finally block. Reads,
 * searches and the PerformAction methods pass straight through, and every member is virtual so a
 * derived service can replace any step.
 */
using System;

using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

using Base.Data.DataAccess;
using Base.Business.Entities;

namespace Base.Business.Service.Generated
{
	public class CSEditorRationaleBase
	{
		#region Save Methods
		
		/// <summary>
		/// Convenience overload that passes null for the transaction and false for deepSave, so the
		/// full overload sets up and finishes its own unit of work.
		/// </summary>
		public virtual CEEditorRationale Save( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale, string saveComment )
		{
			return Save( AuthUserID, appSettings, EditorRationale, saveComment, null, false );
		}
		
		public virtual CEEditorRationale Save( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale, string saveComment, bool deepSave )
		{
			return Save( AuthUserID, appSettings, EditorRationale, saveComment, null, deepSave );
		}
		
		public virtual CEEditorRationale Save( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale, string saveComment, CConnectionTx cnnTx )
		{
			return Save( AuthUserID, appSettings, EditorRationale, saveComment, cnnTx, false );
		}
		
		public virtual CEEditorRationale Save( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale, string saveComment, CConnectionTx cnnTx, bool deepSave )
		{
			// Whatever GetConnectionTx returns is used from here on, and it is committed or rolled
			// back and then closed below whether or not the caller passed one in.
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			try
			{
				CEEditorRationale savedEntity;
				// The entity is saved first, and the archive is built from the entity the data
				// layer returns rather than the one passed in, so it carries that returned
				// TransactionID.
				savedEntity = new CDAEditorRationale().Save( AuthUserID, EditorRationale, cnnTx );
				
				// ShouldArchive on the saved entity decides whether a history record is written;
				// when it is false only the entity itself is persisted.
				if( savedEntity.ShouldArchive() )
				{
					// TransactionID goes through CLibraryUtils.ForceInt with 0 as its second
					// argument, and saveComment becomes the archive's comment. The archive save
					// shares cnnTx, so if it throws, the rollback also undoes the entity save
					// above.
					CEArchive archive = new CEArchive( savedEntity, CLibraryUtils.ForceInt( savedEntity.TransactionID, 0), saveComment );
					archive = new CSArchive().Save( AuthUserID, archive, "", cnnTx );
				}
				
				// Commit happens only after the entity and its optional archive have both been
				// written.
				cnnTx.Commit();
				return savedEntity;
			}
			catch( Exception ex )
			{
				// A failure in the save or the archive undoes both before the exception propagates
				// to the caller.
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
		
		/// <summary>
		/// Deletes one entity in its own unit of work by passing null as the transaction.
		/// </summary>
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale )
		{
			Delete( AuthUserID, appSettings, EditorRationale, null );
		}
		
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorRationale EditorRationale, CConnectionTx cnnTx )
		{
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			try
			{
				// The archive is taken from the in-memory entity supplied by the caller, with the
				// fixed comment "Deleted", before the row is removed.
				if( EditorRationale.ShouldArchive() )
				{
					CEArchive archive = new CEArchive( EditorRationale, CLibraryUtils.ForceInt( EditorRationale.TransactionID, 0), "Deleted" );
					archive = new CSArchive().Save( AuthUserID, archive, "", cnnTx );
				}
				// LogEntity is not given cnnTx, while LogArchives on the next line runs inside the
				// transaction; both receive the label Deleted\\.
				CLibraryUtils.LogEntity(appSettings, EditorRationale, "Deleted\\");
				new CSArchive().LogArchives( AuthUserID, appSettings, EditorRationale, "Deleted\\", true, cnnTx );
				// The row is removed last, after archiving and logging have used the entity. If
				// this delete throws, the rollback also discards the archive and LogArchives work
				// done on cnnTx.
				new CDAEditorRationale().Delete( AuthUserID, EditorRationale, cnnTx );
				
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
		
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorRationales EditorRationales )
		{
			Delete( AuthUserID, appSettings, EditorRationales, null );
		}
		
		/// <summary>
		/// Each item is archived and logged one at a time, then the whole collection goes to a
		/// single data-access Delete. Everything shares one transaction, so a failure on any item
		/// rolls back all of them. An empty collection skips the loop but still reaches the
		/// data-access Delete and the commit.
		/// </summary>
		public virtual void Delete( int AuthUserID,  CEAppSettings appSettings, CEEditorRationales EditorRationales, CConnectionTx cnnTx )
		{
			cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
			
			try
			{
                foreach (CEEditorRationale EditorRationale in EditorRationales)
                {
                    if (EditorRationale.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(EditorRationale, CLibraryUtils.ForceInt(EditorRationale.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, EditorRationale, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorRationale, "Deleted\\", true, cnnTx);
                }
                new CDAEditorRationale().Delete(AuthUserID, EditorRationales, cnnTx);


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
		
		public virtual CEEditorRationale GetByPrimaryKey(int AuthUserID, int Rationale_ID)
		{
			return new CDAEditorRationale().GetByPrimaryKey( AuthUserID, Rationale_ID );
		}
		
		public virtual CEEditorRationale GetByPrimaryKey(int AuthUserID, int Rationale_ID, bool Deep_Load)
		{
			return new CDAEditorRationale().GetByPrimaryKey( AuthUserID, Rationale_ID );
		}
		
		/// <summary>
		/// Defaults to sorting by Rationale_ID ascending and passes 0 for both PageSize and
		/// PageNum; the four filter IDs are forwarded unchanged.
		/// </summary>
		public virtual CEEditorRationales GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID)
		{
			return new CDAEditorRationale().GetByForeignKey( AuthUserID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, FilterPlatformID, enColEditorRationale.Rationale_ID, true, 0, 0 );
		}

				public virtual CEEditorRationales GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, enColEditorRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAEditorRationale().GetByForeignKey( AuthUserID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, FilterPlatformID, SortColumn, SortAscending, PageSize, PageNum );
		}

		
		/// <summary>
		/// Unlike GetByForeignKey, this takes the paging arguments before the sort arguments, and
		/// the data-access call keeps that same order.
		/// </summary>
		public virtual CEEditorRationales GetSearchByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, enColEditorRationale SortColumn, bool SortAscending)
		{
			return new CDAEditorRationale().GetSearchByForeignKey( AuthUserID, FilterClassificationID, FilterScenarioGroupID, FilterSituationID, FilterPlatformID, Keyword, PageSize, PageNum, SortColumn, SortAscending );
		}

		
		public virtual CEEditorRationales GetAll(int AuthUserID)
		{
			return new CDAEditorRationale().GetAll( AuthUserID );
		}
		
		public virtual CEEditorRationales GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorRationale().GetSearch( AuthUserID, Keyword, PageSize, PageNum );
		}


		/// <summary>
		/// Keyword and TopNum are forwarded as given; no checks happen here.
		/// </summary>
		public virtual CEEditorRationales GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAEditorRationale().GetSearchTop( AuthUserID, Keyword, TopNum );
		}




		#endregion
		
		#region Validation
		
		public virtual CValidationResult Validate(int AuthUserID, CEEditorRationale EditorRationale)
		{
			return new CValidationResult();
		}
		
		#endregion
			
		#region	PerformActionSingle Methods
		
		/// <summary>
		/// The data layer interprets the IServiceAction; no transaction, archiving or logging is
		/// added at this level.
		/// </summary>
		public virtual CEEditorRationale PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorRationale().PerformActionSingle( AuthUserID, action );
		}
		
		public virtual CEEditorRationales PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{

			return new CDAEditorRationale().PerformActionMultiple( AuthUserID, action );
		}
		
		#endregion

		#region	PerformCustomActions
		/// <summary>
		/// Overloads without a transaction pass null to the data layer, and no commit, rollback or
		/// close happens in this class for them.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action )
		{
			return new CDAEditorRationale().PerformActionSingleCustom( AuthUserID, action, null );
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action )
		{
			return new CDAEditorRationale().PerformActionMultipleCustom( AuthUserID, action, null );
		}

		/// <summary>
		/// Lets a caller run the custom action on a CConnectionTx it already holds; the transaction
		/// is passed through untouched.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
		{
			return new CDAEditorRationale().PerformActionSingleCustom( AuthUserID, action, cnnTx );
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
		{
			return new CDAEditorRationale().PerformActionMultipleCustom( AuthUserID, action, cnnTx );
		}
		#endregion
	}
}
