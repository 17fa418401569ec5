using System;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// This service layer class provides management for Component objects
	/// in the database.
	/// </summary>
	public class CSComponentBase
	{
	/// <summary>
		/// This method persists a CEComponent object into
		/// the database with Full-Save semantics (all values will be
		/// written to the database). If the object is new,
		/// it will be created. Otherwise, the
		/// values in the object will overwrite what is currently
		/// in the database.
		/// <para>TransactionID is set internally in this save call. </para>
		/// <para>TransactionID is checked for concurrency. If the TransactionID matches, the object will
		/// be updated and a new TransactionID will be created. Otherwise, an exception is thrown.</para>
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="Component">The CEComponent object to be saved to the database.</param>
		/// <param name="saveComment">The comment that will be recorded in the archive table for this change.</param>
		/// <returns>A refreshed version of the CEComponent object.</returns>
		/// <example>Component component = new Component(1); /// component.SomeValue = 1000;
		/// new CSComponent().Save( 1, appSettings, component);</example>
		public virtual CEComponent Save(int AuthUserID, CEAppSettings appSettings, CEComponent Component, string saveComment)
		{
			// This overload passes a null transaction and false for deepSave to the full overload.
			return Save(AuthUserID, appSettings, Component, saveComment, (CConnectionTx)null, false);
		}
		
		public virtual CEComponent Save(int AuthUserID, CEAppSettings appSettings, CEComponent Component, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, Component, saveComment, (CConnectionTx)null, deepSave);
		}
		
		public virtual CEComponent Save(int AuthUserID, CEAppSettings appSettings, CEComponent Component, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, Component, saveComment, cnnTx, false);
		}
		
		public virtual CEComponent Save(int AuthUserID, CEAppSettings appSettings, CEComponent Component, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
		    // GetConnectionTx is given whatever the caller passed, including the null sent by the
		    // shorter overloads. From here on, every write and the archive row share this one
		    // connection and transaction.
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEComponent _Component = new CDAComponent().Save(AuthUserID, Component, cnnTx);

		        //BEGIN ARCHIVE BLOCK
		        if (_Component.ShouldArchive())
		        {
		            // The archive is built from the object returned by the data layer, not from
		            // the one passed in. So it records the values and TransactionID as they stand
		            // after this save. ForceInt falls back to 0 when the TransactionID cannot be
		            // read as an int.
		            CEArchive archive = new CEArchive(_Component, CLibraryUtils.ForceInt(_Component.TransactionID, 0), saveComment);
		            // The archive is saved on the same cnnTx as the record. If it fails, the catch
		            // below rolls back the record too, so a change is never kept without its
		            // archive row.
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
		        }
		        //END ARCHIVE BLOCK

				cnnTx.Commit();
				return _Component;
			}
			catch (Exception ex)
			{
				// A failure in the data save, the archive or the commit lands here. The rollback
				// undoes every write made on cnnTx, and the exception is then passed on to the
				// caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally { cnnTx.Close(); }
		}

		/// <summary>
		/// This method deletes a CEComponent object
		/// from the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="Component">The CEComponent object to be deleted.</param>
		/// <example>component component = new Component(1); /// new CSComponent().Delete(1,
		/// appSettings, component);</example>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEComponent Component)
		{
			Delete(AuthUserID, appSettings, Component, (CConnectionTx)null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEComponent Component, CConnectionTx cnnTx)
		{
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                //BEGIN ARCHIVE BLOCK
                if (Component.ShouldArchive())
                {
                    // The archive and the logging run before the delete, while the record still
                    // exists and its values are intact. The fixed "Deleted" text stands in for a
                    // save comment.
                    CEArchive archive = new CEArchive(Component, CLibraryUtils.ForceInt(Component.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                //END ARCHIVE BLOCK
                CLibraryUtils.LogEntity(appSettings, Component, @"Deleted\");
                // LogArchives runs on the same cnnTx, so its work rolls back with the delete if a
                // later step throws.
                new CSArchive().LogArchives(AuthUserID, appSettings, Component, @"Deleted\", true, cnnTx);

				// The row is removed only after it has been archived and logged. If the delete
				// fails, the archive and log writes made on cnnTx roll back with it.
				new CDAComponent().Delete(AuthUserID, Component, cnnTx);
				cnnTx.Commit();
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally { cnnTx.Close(); }
		}

		/// <summary>
		/// This method deletes a CEComponents collection
		/// from the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="Components">The CEComponent object to be deleted.</param>
		/// <example>component component = new Component(1); /// new CSComponent().Delete(1,
		/// appSettings, component);</example>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEComponents Components)
		{
			Delete(AuthUserID, appSettings, Components, (CConnectionTx)null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEComponents Components, CConnectionTx cnnTx)
		{
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{

			    // Every item is archived and logged first, and then the whole collection is
			    // deleted in one call. With an empty collection the loop does nothing and only the
			    // collection delete and commit run.
			    foreach (CEComponent Component in Components)
			    {
			        //BEGIN ARCHIVE BLOCK
			        if (Component.ShouldArchive())
			        {
			            CEArchive archive = new CEArchive(Component, CLibraryUtils.ForceInt(Component.TransactionID, 0), "Deleted");
			            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
			        }
			        //END ARCHIVE BLOCK
			        CLibraryUtils.LogEntity(appSettings, Component, @"Deleted\");
			        new CSArchive().LogArchives(AuthUserID, appSettings, Component, @"Deleted\", true, cnnTx);
			    }

				// All the deletes share the transaction with the archives above. One failure rolls
				// back the archives and deletes of every item, so the collection is deleted whole
				// or not at all.
				new CDAComponent().Delete(AuthUserID, Components, cnnTx);
				cnnTx.Commit();
			}
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally { cnnTx.Close();}
        }
		
		/// <summary>
		/// This method gets a CEComponent object from
		/// the database based on the table's primary key.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="Component_ID">A value for a column that is the primary key of the table.</param>
		/// <returns>CEComponent object from the database.</returns>
		/// <remarks>This method utilizes the CEComponent(int Component_ID) constructor.</remarks>
		/// <example>Component component = new CSComponent().GetByPrimaryKey(1, );</example>
		public virtual CEComponent GetByPrimaryKey(int AuthUserID, int Component_ID)
		{
			return new CDAComponent().GetByPrimaryKey(AuthUserID, Component_ID);
		}
		
		/// <summary>
		/// Only the ID is passed on to the data layer, so this returns the same result as the
		/// two-argument overload.
		/// </summary>
		public virtual CEComponent GetByPrimaryKey(int AuthUserID, int Component_ID, bool Deep_Load)
		{
			return new CDAComponent().GetByPrimaryKey(AuthUserID, Component_ID);
		}

		
		//GetByForeignKeys Method
		public virtual CEComponents GetByForeignKey(int AuthUserID, int? LinkEditorForeignType_ID)
		{
			// UNSORTED, true, 0 and 0 fill the sort and paging arguments of the paged overload.
			// The meaning of a 0 page size or page number is left to the data layer.
			return new CDAComponent().GetByForeignKey(AuthUserID, LinkEditorForeignType_ID, enColComponent.UNSORTED, true, 0, 0);
		}
		
		//GetByForeignKeys Paged Method
		public virtual CEComponents GetByForeignKey(int AuthUserID, int? LinkEditorForeignType_ID, enColComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAComponent().GetByForeignKey(AuthUserID, LinkEditorForeignType_ID, SortColumn, SortAscending, PageSize, PageNum);
		}



		
		//Search By Foreign Key (paged)
		public virtual CEComponents GetSearchByForeignKey(int AuthUserID, int? LinkEditorForeignType_ID, string Keyword, int PageSize, int PageNum, enColComponent SortColumn, bool SortAscending)
		{
			return new CDAComponent().GetSearchByForeignKey(AuthUserID, LinkEditorForeignType_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		
		
		
		/// <summary>
		/// This method returns a CEComponent collection 
		/// with all of the CEComponent
		/// objects currently in the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <returns>CEComponents collection</returns>
		public virtual CEComponents GetAll(int AuthUserID)
		{	
			return new CDAComponent().GetAll(AuthUserID);
		}
		
		public virtual CEComponents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			return new CDAComponent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		
		//GetSearchTop Method
		public virtual CEComponents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAComponent().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		/// <summary>
		/// This method will validate the data within the
		/// component to ensure that it complies with the constraints
		/// of the database and business logic.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="Component">The CEComponent to validate.</param>
		/// <returns>CValidationResult that determines if the object is 
		/// valid and a string of all accumulated errors.</returns>
		public virtual CValidationResult Validate(int AuthUserID, CEComponent Component)
		{
            return new CValidationResult();
		}
		
		/// <summary>
		/// This method will use the provided action to retrieve a CEComponent
		/// object based on filters in the action or views that define the action. 
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="action">An action defining the filters and properties of the Component 
		/// that should be retrieved. This action will also define the SQL to be executed to
		/// retrieve the desired data.</param>
		/// <returns>A single CEComponent object from the database.</returns>
		public virtual CEComponent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAComponent().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method will use the provided action to retrieve a collection of CEComponent
		/// objects based on filters in the action or views that define the action. 
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="action">An action defining the filters and properties of the CEComponent
		/// collection that should be retrieved. This action will also define the SQL to be executed to
		/// retrieve the desired data.</param>
		/// <returns>A CEComponents collection of CEComponent objects from the database.</returns>
		
		public virtual CEComponents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAComponent().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// A null cnnTx is passed, so the data layer works without a caller's transaction.
			return new CDAComponent().PerformActionSingleCustom(AuthUserID, action, (CConnectionTx) null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAComponent().PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx) null);
		}

		/// <summary>
		/// Passing a cnnTx lets a caller run this read inside its own open transaction.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAComponent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAComponent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
				
	}
}
