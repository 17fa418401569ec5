/*
 * Service layer for repository document type component records, each keyed by a DocumentType_ID
 * and Component_ID pair. Every method hands storage to a new CDARepositoryDocumentTypeComponent.
 * Writes run inside the CConnectionTx that CConnectionTx.GetConnectionTx returns. Save stores the
 * row and then, when the saved entity asks for it, an archive record. The delete paths archive and
 * log each entity before the rows are removed. Each write commits on success, rolls back and
 * rethrows on any exception, and closes the connection in every case. Reads and action calls
 * forward straight to the data layer and never commit, roll back or close anything themselves.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
	namespace Generated
	{
		/// <summary>
		///  Service Class for Repository Document Type Component
		/// </summary>
		public class CSRepositoryDocumentTypeComponentBase
		{
			#region Save Methods
			/// <summary>
			/// Shortest overload. It passes a null connection and false for deepSave, so the work
			/// runs in whatever connection GetConnectionTx supplies for null, and that connection
			/// is committed before the method returns.
			/// </summary>
			public virtual CERepositoryDocumentTypeComponent Save( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent, string saveComment ) 
			{
				return Save( AuthUserID, appSettings, RepositoryDocumentTypeComponent, saveComment, null, false );
			}
			
			/// <summary>
			/// Named arguments route to the full overload with a null connection and keep the
			/// caller's deepSave value.
			/// </summary>
			public virtual CERepositoryDocumentTypeComponent Save( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent, string saveComment, bool deepSave ) 
			{
				return Save( AuthUserID: AuthUserID, appSettings: appSettings, RepositoryDocumentTypeComponent: RepositoryDocumentTypeComponent, saveComment: saveComment, cnnTx: null, deepSave: deepSave );
			}
			
			/// <summary>
			/// Lets a caller supply its own CConnectionTx, with deepSave set to false. The full
			/// overload still commits and closes whatever connection it ends up using.
			/// </summary>
			public virtual CERepositoryDocumentTypeComponent Save( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx ) 
			{
				return Save( AuthUserID, appSettings, RepositoryDocumentTypeComponent, saveComment, cnnTx, false );				
			}
			
			public virtual CERepositoryDocumentTypeComponent Save( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave ) 
			{
				// The parameter is replaced by the object GetConnectionTx returns for it, whether
				// the caller passed a connection or null. Every Commit, Rollback and Close below
				// acts on that returned object, so this step must come before the try block.
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
				CERepositoryDocumentTypeComponent efficientSave;

				try 
				{
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
					
					// The data layer returns the entity it saved. That result, not the input
					// argument, is tested for archiving, copied into the archive and returned, so
					// any values the save sets on it are the ones that get recorded.
					efficientSave = daRepositoryDocumentTypeComponent.Save( AuthUserID, RepositoryDocumentTypeComponent, cnnTx  );
					
					if( efficientSave.ShouldArchive() )
					{
						// TransactionID is converted with ForceInt, passing 0 as its second
						// argument. The caller's saveComment becomes the archive comment, so
						// different save paths can label their archive entries differently.
						CEArchive archive= new CEArchive( efficientSave,  CLibraryUtils.ForceInt( efficientSave.TransactionID, 0 ), saveComment  );
						CSArchive csArchive = new Base.Business.Service.CSArchive();
						// The archive is written on the same cnnTx as the row. The two therefore
						// commit together, or both roll back if either call throws.
						archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
					}
					
					// Commit comes only after both the row and any archive have been written. A
					// failure in either jumps to the catch before this point, so this method
					// commits neither.
					cnnTx.Commit();
					return efficientSave;
				}
				catch( Exception ex )
				{
					// An exception from the data layer or the archive save undoes the whole
					// transaction and is passed on to the caller. The finally block still closes
					// the connection afterwards.
					cnnTx.Rollback();
					throw ex;
				}
				finally
				{
					cnnTx.Close();
				}
				
			}
			
			#endregion Save Methods

		
			#region Delete Methods
			
			/// <summary>
			/// Deletes one entity on a null connection, relying on GetConnectionTx and committing
			/// its own work.
			/// </summary>
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent )
			{
				Delete( AuthUserID, appSettings, RepositoryDocumentTypeComponent, null );
			}
			 
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent, CConnectionTx cnnTx )
			{
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );

				try
				{	
					// Archiving happens before the row is removed, using the fixed comment
					// "Deleted" instead of a caller comment. It archives the entity exactly as
					// passed in, not a copy reloaded from storage.
					if( RepositoryDocumentTypeComponent.ShouldArchive() )
					{
						CEArchive archive = new CEArchive( RepositoryDocumentTypeComponent, CLibraryUtils.ForceInt( RepositoryDocumentTypeComponent.TransactionID, 0 ), "Deleted"  );
						
						CSArchive csArchive = new Base.Business.Service.CSArchive();
						archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
					}
				
					// LogEntity and LogArchives both receive the "Deleted\\" string, which ends in
					// a backslash. LogEntity is not given cnnTx, so a rollback below does not
					// reach it, while LogArchives runs on the same transaction as the delete.
					CLibraryUtils.LogEntity( appSettings, RepositoryDocumentTypeComponent, "Deleted\\" );

					new CSArchive().LogArchives( AuthUserID, appSettings, RepositoryDocumentTypeComponent, "Deleted\\", true, cnnTx );

					//CDA
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
					// The row is removed last, after the archive and log steps have used the
					// entity. If this call throws, the archive saved above is rolled back with it.
					daRepositoryDocumentTypeComponent.Delete( AuthUserID, RepositoryDocumentTypeComponent, cnnTx );

					cnnTx.Commit();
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
			
			/// <summary>
			/// Collection form of Delete on a null connection, so the whole batch commits in one
			/// transaction of its own.
			/// </summary>
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponents RepositoryDocumentTypeComponents )
			{
				Delete( AuthUserID, appSettings, RepositoryDocumentTypeComponents, null );
			}

			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypeComponents RepositoryDocumentTypeComponents, CConnectionTx cnnTx )
			{
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );

				try
				{	
					// Each entity is archived and logged in turn, with new CSArchive instances for
					// each one. An empty collection skips the loop and goes straight to the
					// data-layer delete.
					foreach( CERepositoryDocumentTypeComponent rRepositoryDocumentTypeComponent in RepositoryDocumentTypeComponents )
					{
						if( rRepositoryDocumentTypeComponent.ShouldArchive() )
						{
							CEArchive archive = new CEArchive( rRepositoryDocumentTypeComponent, CLibraryUtils.ForceInt( rRepositoryDocumentTypeComponent.TransactionID, 0 ), "Deleted"  );
							
							CSArchive csArchive = new Base.Business.Service.CSArchive();
							archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
						}
						
						CLibraryUtils.LogEntity( appSettings, rRepositoryDocumentTypeComponent, "Deleted\\" );

						new CSArchive().LogArchives( AuthUserID, appSettings, rRepositoryDocumentTypeComponent, "Deleted\\", true, cnnTx );
					}

					//CDA
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
					// One data-layer call removes the whole collection, and the single Commit
					// below covers every archive and row. A failure on any entity therefore rolls
					// back the archives of all of them.
					daRepositoryDocumentTypeComponent.Delete( AuthUserID, RepositoryDocumentTypeComponents, cnnTx );

					cnnTx.Commit();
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
			
			#endregion Delete Methods
			
			#region Get Methods
			/// <summary>
			/// The key is the pair DocumentType_ID and Component_ID. The lookup runs outside any
			/// CConnectionTx, and whatever the data layer gives for a missing row is returned
			/// unchanged.
			/// </summary>
			public virtual CERepositoryDocumentTypeComponent GetByPrimaryKey( int AuthUserID, int DocumentType_ID, int Component_ID  )
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				return daRepositoryDocumentTypeComponent.GetByPrimaryKey(AuthUserID, DocumentType_ID, Component_ID );
			}

			public virtual CERepositoryDocumentTypeComponent GetByPrimaryKey( int AuthUserID, int DocumentType_ID, int Component_ID, bool Deep_Load  )
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				return daRepositoryDocumentTypeComponent.GetByPrimaryKey(AuthUserID, DocumentType_ID, Component_ID );
			}
			
			public virtual CERepositoryDocumentTypeComponents GetByForeignKey( int AuthUserID, int DocumentType_ID, int Component_ID )
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// Supplies no sort column (None) and ascending order, and passes no paging values.
				// Result order and size are whatever the data layer's overload yields for these
				// choices.
				return daRepositoryDocumentTypeComponent.GetByForeignKey( AuthUserID: AuthUserID, DocumentType_ID: DocumentType_ID, Component_ID: Component_ID,     SortColumn: enColRepositoryDocumentTypeComponent.None, SortAscending: true );
			}

			public virtual CERepositoryDocumentTypeComponents GetByForeignKey( int AuthUserID, int DocumentType_ID, int Component_ID, enColRepositoryDocumentTypeComponent SortColumn, bool SortAscending, int PageSize, int PageNum )
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// PageSize and PageNum are passed through unchanged. Their valid range and whether
				// pages count from zero or one are decided by the data layer.
				return daRepositoryDocumentTypeComponent.GetByForeignKey( AuthUserID: AuthUserID, DocumentType_ID: DocumentType_ID, Component_ID: Component_ID,    SortColumn: SortColumn, SortAscending: SortAscending, PageSize: PageSize, PageNum: PageNum );
			}

							
			
			public virtual CERepositoryDocumentTypeComponents GetSearchByForeignKey( int AuthUserID, int DocumentType_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColRepositoryDocumentTypeComponent SortColumn, bool SortAscending) 
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// Named arguments bind each value by name. Keyword, paging and sort stay matched
				// even though this method lists PageSize and PageNum before the sort values.
				return daRepositoryDocumentTypeComponent.GetSearchByForeignKey( AuthUserID: AuthUserID, DocumentType_ID: DocumentType_ID, Component_ID: Component_ID, Keyword: Keyword, PageSize: PageSize, PageNum: PageNum, SortColumn: SortColumn, SortAscending: SortAscending );
			}

			
			#endregion
			#region GetAll & Search Methods
			
			public virtual CERepositoryDocumentTypeComponents GetAll( int AuthUserID )
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// Returns every row the data layer gives for this user, with no paging or sorting
				// chosen here.
				return daRepositoryDocumentTypeComponent.GetAll( AuthUserID );
			}
			
			public virtual CERepositoryDocumentTypeComponents GetSearch( int AuthUserID, string Keyword, int PageSize, int PageNum)
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// These arguments are positional, so the order Keyword, PageSize, PageNum must
				// match the data-access signature exactly.
				return daRepositoryDocumentTypeComponent.GetSearch( AuthUserID, Keyword, PageSize, PageNum );
			}
						
			
			public virtual CERepositoryDocumentTypeComponents GetSearchTop( int AuthUserID, string Keyword, int TopNum)
			{
				CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
				// TopNum is forwarded as given; how the data layer treats zero or negative values
				// is up to it.
				return daRepositoryDocumentTypeComponent.GetSearchTop( AuthUserID, Keyword, TopNum );
			}
						
			#endregion

			#region Validation

			public virtual CValidationResult Validate( int AuthUserID, CERepositoryDocumentTypeComponent RepositoryDocumentTypeComponent )
			{
				CValidationResult valid = new CValidationResult();
				
				return valid;
			}

			#endregion
			
				#region Perform Action

				/// <summary>
				/// Performs an action on a single object
				/// </summary>
				/// <returns>The object we are performing the actions on.  Optionally it can return
				/// a fresh copy or some refreshed data.</returns>
                public virtual CERepositoryDocumentTypeComponent PerformActionSingle( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
					// The action object carries the work. This class opens no connection and adds
					// no archive or log step around it.
					return daRepositoryDocumentTypeComponent.PerformActionSingle( AuthUserID, action );
				}

				/// <summary>
				/// Performs an action on multiple objects (passed in a a BusinessEntity Array)
				/// </summary>
				/// <returns>The BusinessEntity Array of objects we are performing the actions on.  
				/// Optionally it can return a refreshed copy or some refreshed data.</returns>
				public virtual CERepositoryDocumentTypeComponents PerformActionMultiple( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new CDARepositoryDocumentTypeComponent();
					// Same as the single form, but the data layer returns a collection.
					return daRepositoryDocumentTypeComponent.PerformActionMultiple( AuthUserID, action );
				}
				

				/// <summary>
				/// Performs a custom service interface action using a single entity object.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
				/// <returns>The Returned object.</returns>
				public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action )
				{
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new global::Base.Data.DataAccess.CDARepositoryDocumentTypeComponent();
					// Passes null for the connection, where the cnnTx overload below passes the
					// caller's connection.
					return daRepositoryDocumentTypeComponent.PerformActionSingleCustom( AuthUserID, action, null );
				}
					
			
				/// <summary>
				/// Performs a custom service interface action using an entity array.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
				/// <returns>The Returned array.</returns>
				public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
                    CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new global::Base.Data.DataAccess.CDARepositoryDocumentTypeComponent();
					return daRepositoryDocumentTypeComponent.PerformActionMultipleCustom( AuthUserID, action, null);
				}

				/// <summary>
				/// Performs a custom service interface action using a single entity object.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
                /// <param name="cnnTx">The current database connection object</param>
				/// <returns>The Returned object.</returns>
				public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
				{
					CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new global::Base.Data.DataAccess.CDARepositoryDocumentTypeComponent();
					// Forwards the caller's cnnTx unchanged. Unlike Save and Delete, this method
					// never commits, rolls back or closes it.
					return daRepositoryDocumentTypeComponent.PerformActionSingleCustom( AuthUserID, action, cnnTx );
				}
					
			
				/// <summary>
				/// Performs a custom service interface action using an entity array.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
                /// <param name="cnnTx">The current database connection object</param>
				/// <returns>The Returned array.</returns>
				public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
				{
                    CDARepositoryDocumentTypeComponent daRepositoryDocumentTypeComponent = new global::Base.Data.DataAccess.CDARepositoryDocumentTypeComponent();
					// Hands the caller's cnnTx to the data layer. Any commit, rollback or close of
					// that connection is left to code outside this method.
					return daRepositoryDocumentTypeComponent.PerformActionMultipleCustom( AuthUserID, action, cnnTx);
				}

				#endregion Perform Action
		}
	}
}
