/*
 * Service layer for repository resource statement records, each identified by a Resource_ID and
 * Statement_ID pair. Storage work goes to a fresh CDARepositoryResourceStatement on every call.
 * Save and both Delete forms obtain a connection through CConnectionTx.GetConnectionTx and wrap
 * their data-layer, archive and log calls in it. They commit once at the end, roll back and
 * rethrow on failure, and close in a finally block. Saving archives the stored entity when it
 * reports ShouldArchive, and deleting archives and logs before rows are removed. Lookups, searches
 * and actions are direct forwards to the data layer and do no transaction handling of their own.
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
		///  Service Class for Repository Resource Statement
		/// </summary>
		public class CSRepositoryResourceStatementBase
		{
			#region Save Methods
			/// <summary>
			/// Convenience overload that uses a null connection and false for deepSave, so the save
			/// commits in a connection of its own.
			/// </summary>
			public virtual CERepositoryResourceStatement Save( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement, string saveComment ) 
			{
				return Save( AuthUserID, appSettings, RepositoryResourceStatement, saveComment, null, false );
			}
			
			/// <summary>
			/// Keeps the caller's deepSave and passes a null connection to the full overload by
			/// name.
			/// </summary>
			public virtual CERepositoryResourceStatement Save( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement, string saveComment, bool deepSave ) 
			{
				return Save( AuthUserID: AuthUserID, appSettings: appSettings, RepositoryResourceStatement: RepositoryResourceStatement, saveComment: saveComment, cnnTx: null, deepSave: deepSave );
			}
			
			/// <summary>
			/// Takes the caller's connection with deepSave false. The full overload commits and
			/// closes whatever connection GetConnectionTx gives back.
			/// </summary>
			public virtual CERepositoryResourceStatement Save( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx ) 
			{
				return Save( AuthUserID, appSettings, RepositoryResourceStatement, saveComment, cnnTx, false );				
			}
			
			public virtual CERepositoryResourceStatement Save( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave ) 
			{
				// Must run before the try block, because every Commit, Rollback and Close below
				// acts on the object returned here rather than on the argument passed in.
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );
				CERepositoryResourceStatement efficientSave;

				try 
				{
					CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
					
					// The entity returned by the data layer, not the one passed in, is what gets
					// tested, archived and handed back. Values the save sets on it therefore reach
					// the archive.
					efficientSave = daRepositoryResourceStatement.Save( AuthUserID, RepositoryResourceStatement, cnnTx  );
					
					if( efficientSave.ShouldArchive() )
					{
						// TransactionID is converted by ForceInt with 0 as its second argument.
						// saveComment is used as the archive comment.
						CEArchive archive= new CEArchive( efficientSave,  CLibraryUtils.ForceInt( efficientSave.TransactionID, 0 ), saveComment  );
						CSArchive csArchive = new Base.Business.Service.CSArchive();
						// Runs on the same cnnTx as the row save, so the row and its archive are
						// committed or rolled back as one unit.
						archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
					}
					
					// Reached only if the row and any archive were both written without an
					// exception, so a partly done save is never committed here.
					cnnTx.Commit();
					return efficientSave;
				}
				catch( Exception ex )
				{
					// Any failure above is undone and sent on to the caller. The connection is
					// still closed by the finally block.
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
			/// Single-entity delete on a null connection, which commits its own transaction.
			/// </summary>
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement )
			{
				Delete( AuthUserID, appSettings, RepositoryResourceStatement, null );
			}
			 
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatement RepositoryResourceStatement, CConnectionTx cnnTx )
			{
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );

				try
				{	
					// The entity is archived under the fixed comment "Deleted" before its row is
					// removed. The archive is built from the object as passed in.
					if( RepositoryResourceStatement.ShouldArchive() )
					{
						CEArchive archive = new CEArchive( RepositoryResourceStatement, CLibraryUtils.ForceInt( RepositoryResourceStatement.TransactionID, 0 ), "Deleted"  );
						
						CSArchive csArchive = new Base.Business.Service.CSArchive();
						archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
					}
				
					// Both log calls use "Deleted\\", a string ending in a backslash. LogEntity
					// receives no cnnTx, so a rollback below does not reach it; LogArchives shares
					// the transaction.
					CLibraryUtils.LogEntity( appSettings, RepositoryResourceStatement, "Deleted\\" );

					new CSArchive().LogArchives( AuthUserID, appSettings, RepositoryResourceStatement, "Deleted\\", true, cnnTx );

					//CDA
					CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
					// Row removal comes last, so the archive and log steps all use the entity
					// first. An exception here rolls back the archive saved above.
					daRepositoryResourceStatement.Delete( AuthUserID, RepositoryResourceStatement, cnnTx );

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
			/// Deletes a whole collection on a null connection, committing once for the batch.
			/// </summary>
			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatements RepositoryResourceStatements )
			{
				Delete( AuthUserID, appSettings, RepositoryResourceStatements, null );
			}

			public virtual void Delete( int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStatements RepositoryResourceStatements, CConnectionTx cnnTx )
			{
				cnnTx = CConnectionTx.GetConnectionTx( cnnTx );

				try
				{	
					// Archives and logs each entity in turn, creating new CSArchive instances for
					// every item. With an empty collection nothing runs here and only the
					// data-layer delete follows.
					foreach( CERepositoryResourceStatement rRepositoryResourceStatement in RepositoryResourceStatements )
					{
						if( rRepositoryResourceStatement.ShouldArchive() )
						{
							CEArchive archive = new CEArchive( rRepositoryResourceStatement, CLibraryUtils.ForceInt( rRepositoryResourceStatement.TransactionID, 0 ), "Deleted"  );
							
							CSArchive csArchive = new Base.Business.Service.CSArchive();
							archive = csArchive.Save( AuthUserID, archive, "", cnnTx );
						}
						
						CLibraryUtils.LogEntity( appSettings, rRepositoryResourceStatement, "Deleted\\" );

						new CSArchive().LogArchives( AuthUserID, appSettings, rRepositoryResourceStatement, "Deleted\\", true, cnnTx );
					}

					//CDA
					CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
					// A single data-layer call removes all rows, and one Commit covers every row
					// and archive. An error on any item therefore rolls back the work done for all
					// of them.
					daRepositoryResourceStatement.Delete( AuthUserID, RepositoryResourceStatements, cnnTx );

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
			/// Looks up the record by the pair Resource_ID and Statement_ID without any
			/// CConnectionTx. The data layer's result, including its result for a missing row, is
			/// returned as is.
			/// </summary>
			public virtual CERepositoryResourceStatement GetByPrimaryKey( int AuthUserID, int Resource_ID, int Statement_ID  )
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				return daRepositoryResourceStatement.GetByPrimaryKey(AuthUserID, Resource_ID, Statement_ID );
			}

			public virtual CERepositoryResourceStatement GetByPrimaryKey( int AuthUserID, int Resource_ID, int Statement_ID, bool Deep_Load  )
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				return daRepositoryResourceStatement.GetByPrimaryKey(AuthUserID, Resource_ID, Statement_ID );
			}
			
			public virtual CERepositoryResourceStatements GetByForeignKey( int AuthUserID, int Resource_ID, int Statement_ID )
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// Passes None as the sort column, ascending order and no paging values. Ordering
				// and result size are left to that data-layer overload.
				return daRepositoryResourceStatement.GetByForeignKey( AuthUserID: AuthUserID, Resource_ID: Resource_ID, Statement_ID: Statement_ID,     SortColumn: enColRepositoryResourceStatement.None, SortAscending: true );
			}

			public virtual CERepositoryResourceStatements GetByForeignKey( int AuthUserID, int Resource_ID, int Statement_ID, enColRepositoryResourceStatement SortColumn, bool SortAscending, int PageSize, int PageNum )
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// Paging and sort values go through unchanged; the data layer defines their valid
				// ranges.
				return daRepositoryResourceStatement.GetByForeignKey( AuthUserID: AuthUserID, Resource_ID: Resource_ID, Statement_ID: Statement_ID,    SortColumn: SortColumn, SortAscending: SortAscending, PageSize: PageSize, PageNum: PageNum );
			}

							
			
			public virtual CERepositoryResourceStatements GetSearchByForeignKey( int AuthUserID, int Resource_ID, int Statement_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceStatement SortColumn, bool SortAscending) 
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// Named arguments keep Keyword, paging and sort bound correctly, even though this
				// method's parameter order puts paging before sort.
				return daRepositoryResourceStatement.GetSearchByForeignKey( AuthUserID: AuthUserID, Resource_ID: Resource_ID, Statement_ID: Statement_ID, Keyword: Keyword, PageSize: PageSize, PageNum: PageNum, SortColumn: SortColumn, SortAscending: SortAscending );
			}

			
			#endregion
			#region GetAll & Search Methods
			
			public virtual CERepositoryResourceStatements GetAll( int AuthUserID )
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// Returns all rows the data layer yields for this user, with no paging or filter
				// applied here.
				return daRepositoryResourceStatement.GetAll( AuthUserID );
			}
			
			public virtual CERepositoryResourceStatements GetSearch( int AuthUserID, string Keyword, int PageSize, int PageNum)
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// Positional call, so Keyword, PageSize and PageNum must stay in the same order as
				// the data-access parameters.
				return daRepositoryResourceStatement.GetSearch( AuthUserID, Keyword, PageSize, PageNum );
			}
						
			
			public virtual CERepositoryResourceStatements GetSearchTop( int AuthUserID, string Keyword, int TopNum)
			{
				CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
				// TopNum is forwarded untouched; the data layer decides how zero or negative
				// counts behave.
				return daRepositoryResourceStatement.GetSearchTop( AuthUserID, Keyword, TopNum );
			}
						
			#endregion

			#region Validation

			public virtual CValidationResult Validate( int AuthUserID, CERepositoryResourceStatement RepositoryResourceStatement )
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
                public virtual CERepositoryResourceStatement PerformActionSingle( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
					CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
					// The action object describes the work. No connection, archive or log step is
					// added around it here.
					return daRepositoryResourceStatement.PerformActionSingle( AuthUserID, action );
				}

				/// <summary>
				/// Performs an action on multiple objects (passed in a a BusinessEntity Array)
				/// </summary>
				/// <returns>The BusinessEntity Array of objects we are performing the actions on.  
				/// Optionally it can return a refreshed copy or some refreshed data.</returns>
				public virtual CERepositoryResourceStatements PerformActionMultiple( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
					CDARepositoryResourceStatement daRepositoryResourceStatement = new CDARepositoryResourceStatement();
					// Multiple-object form that returns the collection produced by the data layer.
					return daRepositoryResourceStatement.PerformActionMultiple( AuthUserID, action );
				}
				

				/// <summary>
				/// Performs a custom service interface action using a single entity object.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
				/// <returns>The Returned object.</returns>
				public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action )
				{
					CDARepositoryResourceStatement daRepositoryResourceStatement = new global::Base.Data.DataAccess.CDARepositoryResourceStatement();
					// Sends null as the connection. The overload further down sends the caller's
					// connection instead.
					return daRepositoryResourceStatement.PerformActionSingleCustom( AuthUserID, action, null );
				}
					
			
				/// <summary>
				/// Performs a custom service interface action using an entity array.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
				/// <returns>The Returned array.</returns>
				public virtual CEntityArrayReturn PerformActionMultipleCustom( int AuthUserID, CEAppSettings appSettings, IServiceAction action)
				{
                    CDARepositoryResourceStatement daRepositoryResourceStatement = new global::Base.Data.DataAccess.CDARepositoryResourceStatement();
					return daRepositoryResourceStatement.PerformActionMultipleCustom( AuthUserID, action, null);
				}

				/// <summary>
				/// Performs a custom service interface action using a single entity object.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
                /// <param name="cnnTx">The current database connection object</param>
				/// <returns>The Returned object.</returns>
				public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
				{
					CDARepositoryResourceStatement daRepositoryResourceStatement = new global::Base.Data.DataAccess.CDARepositoryResourceStatement();
					// Passes the caller's cnnTx straight through. This method does not commit,
					// roll back or close it, which is different from Save and Delete.
					return daRepositoryResourceStatement.PerformActionSingleCustom( AuthUserID, action, cnnTx );
				}
					
			
				/// <summary>
				/// Performs a custom service interface action using an entity array.
				/// </summary>
				/// <param name="action">The Custom action object.</param>
                /// <param name="cnnTx">The current database connection object</param>
				/// <returns>The Returned array.</returns>
				public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx )
				{
                    CDARepositoryResourceStatement daRepositoryResourceStatement = new global::Base.Data.DataAccess.CDARepositoryResourceStatement();
					// Same as the single custom form, but returns a CEntityArrayReturn. Handling
					// of the caller's connection is left outside this method.
					return daRepositoryResourceStatement.PerformActionMultipleCustom( AuthUserID, action, cnnTx);
				}

				#endregion Perform Action
		}
	}
}
