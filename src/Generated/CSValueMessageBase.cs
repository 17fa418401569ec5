using System;
using System.Data;

using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess.Generated;
using Base.Data.DataAccess;

using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

/////////////////////////////
//	ClassServiceWebFormBase.cs
//	Base.Business.Service
/////////////////////////////
namespace Base.Business.Service.Generated
{
	///<summary>
	/// Business Service for ValueMessage 
	///<para> Class CSValueMessageBase </para>
	///</summary>
	public class CSValueMessageBase
	{

		//----------------------------------------------------------
		// begin declarations
		//---------------------------------------------------------




		//----------------------------------------------------------
		// end declarations
		//---------------------------------------------------------

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated.
		/// Otherwise a new record will be created.
		/// <para>Services SaveValues is invoked.</para>
		/// <para>Services without ValidateCollection are not part of this save.</para>
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New Object to be saved</param>
		///<param name="saveComment">User to enter why an entity was changed or create (optional)</param>
		public virtual CEValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage, string saveComment)
		{
			// create transaction
			return Save(AuthUserID, appSettings, ValueMessage, saveComment, null, false);
		}

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated. Otherwise a new record will be created.
		/// <para>Services SaveValues is invoked.</para>
		/// <para>Services without ValidateCollection are not part of this save.</para>
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New Object to be saved</param>
		/// <param name="saveComment">User to enter why an entity was changed or create (optional)</param>
		/// <param name="deepSave">Whether or not to save children</param>
		public virtual CEValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage, string saveComment, bool deepSave)
		{
			// create transaction with string transaction history
			return Save(AuthUserID, appSettings, ValueMessage, saveComment, null, deepSave);
		}

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated. Otherwise a new record will be created.
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New Object to be saved</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual CEValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage, string saveComment, CConnectionTx cnnTx)
		{
			// by default, redirect deep save to false
			return Save(AuthUserID, appSettings, ValueMessage, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated. Otherwise a new record will be created.
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New Object to be saved</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		/// <param name="deepSave">Whether or not to save children</param>
		public virtual CEValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// define the parameters
			// TCSValueMessageBase_BeforeSave_begin
			// TCSValueMessageBase_BeforeSave_end

			// local vars
			CEValueMessage cbReturn = null;

			// associate the connection
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			// Everything below runs on the one cnnTx from GetConnectionTx, so the record write and
			// its archive row commit or roll back together. The finally block closes cnnTx on
			// success and on failure alike.
			try
			{
				CDAValueMessage _daValueMessage = new CDAValueMessage();
				// The data layer's returned object, not the caller's argument, is used from here
				// on. ShouldArchive and TransactionID are read from what was actually saved.
				cbReturn = _daValueMessage.Save(AuthUserID, ValueMessage, cnnTx);
		
		
		// TCSValueMessage_Save_begin
		// TCSValueMessage_Save_end

				// if it should be archived, archive
				if (cbReturn.ShouldArchive())
				{
					// TransactionID comes from the saved record, so the archive row points at the
					// transaction this save produced. 0 is the fallback ForceInt is given when
					// that value cannot be read as an int.
					CEArchive archive = new CEArchive(cbReturn, CLibraryUtils.ForceInt(cbReturn.TransactionID, 0), saveComment);
		
		// TCSValueMessage_Archive_begin
		// TCSValueMessage_Archive_end
		
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// commit transaction
				cnnTx.Commit();
				
				// defaults of returns
				// TCSValueMessageBase_AfterSave_begin
				// TCSValueMessageBase_AfterSave_end

				return cbReturn;
			}
			catch (Exception e)
			{
				// Rollback undoes both the record write and any archive row already saved on this
				// connection. The exception is then thrown again, so callers always see the
				// failure.
				cnnTx.Rollback();
				// TCSValueMessageBase_SaveException_begin
				// TCSValueMessageBase_SaveException_end
				throw e;
			}
			finally
			{
				// close the transaction
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage)
		{
			// create transcation object
			Delete(AuthUserID, appSettings, ValueMessage, null);
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessage">New object to be deleted</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessage ValueMessage, CConnectionTx cnnTx)
		{
			// define the parameters
			// TCSValueMessageBase_BeforeDelete_begin
			// TCSValueMessageBase_BeforeDelete_end

			// construct a new object; if a transaction was passed in, it will be used
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// The order is archive, then log, then delete. The entity is still in the database
			// while it is archived and logged. Moving the delete earlier would archive and log a
			// record that is already gone.
			try
			{
				// archive first
				if (ValueMessage.ShouldArchive())
				{
		
		// TCSValueMessage_Archive_begin
		// TCSValueMessage_Archive_end
		
					CEArchive archive = new CEArchive(ValueMessage, CLibraryUtils.ForceInt(ValueMessage.TransactionID, 0), "Deleted");
					// The archive save takes cnnTx, so if the delete below fails, the archive row
					// rolls back with it.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// log to file
				CLibraryUtils.LogEntity(appSettings, ValueMessage, "Deleted\\");
				// LogEntity takes no cnnTx, so its "Deleted\\" log entry stays even when a later
				// step fails and the transaction rolls back. LogArchives does take cnnTx and so
				// runs within the open transaction.
				new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessage, "Deleted\\", true, cnnTx);

				// delete on its own
				CDAValueMessage _daValueMessage = new CDAValueMessage();
				// This runs only after archiving and logging have succeeded.
				_daValueMessage.Delete(AuthUserID, ValueMessage, cnnTx);
		
		
		// TCSValueMessage_Delete_begin
		// TCSValueMessage_Delete_end

				// commit transaction
				cnnTx.Commit();
				
				// TCSValueMessageBase_AfterDelete_begin
				// TCSValueMessageBase_AfterDelete_end
				
			}
			catch (Exception ex)
			{
				// This rolls back the archive row and the delete together. File log entries
				// written before the failure are not undone.
				cnnTx.Rollback();
				// TCSValueMessageBase_DeleteException_begin
				// TCSValueMessageBase_DeleteException_end
				throw ex;
			}
			finally
			{
				// close the transaction
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessages">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessages ValueMessages)
		{
			// define the parameters
			// TCSValueMessageBase_BeforeDeleteCollection_begin
			// TCSValueMessageBase_BeforeDeleteCollection_end

			// create transcation object - it will be used in both deletes
			Delete(AuthUserID, appSettings, ValueMessages, null);
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="ValueMessages">Object to be deleted</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessages ValueMessages, CConnectionTx cnnTx)
		{
			// create a single database connection
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// One connection serves every item, so the archives for all items and the batch delete
			// commit or fail as a unit.
			try
			{
				// archive before
				foreach(CEValueMessage ValueMessage in ValueMessages)
				{
					// archive first
					if (ValueMessage.ShouldArchive())
					{
		
		// TCSValueMessage_Archive_begin
		// TCSValueMessage_Archive_end
		
						CEArchive archive = new CEArchive(ValueMessage, CLibraryUtils.ForceInt(ValueMessage.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					// log to file
					CLibraryUtils.LogEntity(appSettings, ValueMessage, "Deleted\\");
					// Every item is archived and logged before any row is deleted. If an item
					// fails partway through the loop, no rows are deleted, but log entries for the
					// earlier items remain.
					new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessage, "Deleted\\", true, cnnTx);
				}
			
				// call overloaded method
		CDAValueMessage _daValueMessage = new CDAValueMessage();
		// One data-layer call deletes the whole collection. On an empty collection the loop does
		// nothing, and this call and the commit still run.
		_daValueMessage.Delete(AuthUserID, ValueMessages, cnnTx);
		
		
		// TCSValueMessage_Delete_begin
		// TCSValueMessage_Delete_end

				// commit transaction
				cnnTx.Commit();
				
				// TCSValueMessageBase_AfterDeleteCollection_begin
				// TCSValueMessageBase_AfterDeleteCollection_end
				
			}
			catch (Exception ex)
			{
				// roll the transaction back
				cnnTx.Rollback();
				// TCSValueMessageBase_DeleteCollectionException_begin
				// TCSValueMessageBase_DeleteCollectionException_end
				throw ex;
			}
			finally
			{
				// close the transaction
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Returns a ValueMessage object based on primary key(s).
		/// <para>Calls overloaded method with Deep Load set to false.</para>
		/// <para>Invokes service GetByPrimaryKey.</para>
		/// </summary>
		/// <returns>ValueMessage object</returns>
		public virtual CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID)
		{
			return new CDAValueMessage().GetByPrimaryKey(AuthUserID, ValueMessage_ID);
		}

		/// <summary>
		/// Returns a ValueMessage object based on primary key(s)
		/// </summary>
		/// <param name="ValueMessage_ID">Primary key value.</param>
		/// <param name="Deep_Load">if true, loads all association and detail objects</param>
		/// <returns>ValueMessage object</returns>
		public virtual CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, bool Deep_Load)
		{
			// Deep_Load is not forwarded, so this returns the same as the two-argument overload.
			return new CDAValueMessage().GetByPrimaryKey(AuthUserID, ValueMessage_ID);
		}

		/// <summary>
		/// Returns ValueMessage objects for the FilterEditorCriteriaID FK
		/// <para>Calls overloaded method. Sorts ascending. Invokes service GetByForeignKey using specified stored procedure.</para>
		/// </summary>
		public virtual CEValueMessages GetByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID)
		{
			// get at business layer
			return new CDAValueMessage().GetByForeignKey(AuthUserID, FilterEditorCriteriaID, FilterPermissionEditorGroupID, FilterAllCriteriaEditorGroupID, enColValueMessage.None, true, 0, 0);
		}

		/// <summary>
		/// Returns all ValueMessage objects for the FilterEditorCriteriaID FK
		/// </summary>
		/// <param name="FilterEditorCriteriaID">Foreign key value.</param>
		/// <param name="FilterPermissionEditorGroupID">Foreign key value.</param>
		/// <param name="FilterAllCriteriaEditorGroupID">Foreign key value.</param>
		/// <param name="SortColumn">Sort expression for results</param>
		/// <param name="SortAscending">True if the sort order should be ascending, otherwise false</param>
		/// <param name="PageSize">Maximum number of records to return</param>
		/// <param name="PageNum">Page number of the result set to request, zero based index</param>
		public virtual CEValueMessages GetByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, enColValueMessage SortColumn, bool SortAscending, int PageSize, Int32 PageNum)
		{
			// get in business services layer
			return new CDAValueMessage().GetByForeignKey(AuthUserID, FilterEditorCriteriaID, FilterPermissionEditorGroupID, FilterAllCriteriaEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Returns a collection of ValueMessage objects that match the specified keyword.
		/// </summary>
		/// <param name="FilterEditorCriteriaID">Foreign key value.</param>
		/// <param name="FilterPermissionEditorGroupID">Foreign key value.</param>
		/// <param name="FilterAllCriteriaEditorGroupID">Foreign key value.</param>
		/// <param name="Keyword">Freetext based keyword search.</param>
		/// <param name="PageSize">Maximum number of records to return</param>
		/// <param name="PageNum">Page number of the result set to request, zero based index</param>
		/// <param name="SortColumn">Sort expression for results</param>
		/// <param name="SortAscending">True to sort ascending, otherwise false.</param>
		/// <returns>Collection of ValueMessage objects that match the specified keyword.</returns>
		public virtual CEValueMessages GetSearchByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, Int32 PageNum, enColValueMessage SortColumn, bool SortAscending)
		{
			// call base class method
			return new CDAValueMessage().GetSearchByForeignKey(AuthUserID, FilterEditorCriteriaID, FilterPermissionEditorGroupID, FilterAllCriteriaEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Returns all ValueMessage objects.
		/// <para>Calls overloaded method. Sorts by primary key ascending. Invokes service GetAll using specified stored procedure.</para>
		/// </summary>
		public virtual CEValueMessages GetAll(int AuthUserID)
		{
			// get at business layer
			return new CDAValueMessage().GetAll(AuthUserID);
		}

		/// <summary>
		/// Returns a collection of ValueMessage objects that match the specified keyword.
		/// </summary>
		public virtual CEValueMessages GetSearch(int AuthUserID, string Keyword, int PageSize, Int32 PageNum)
		{
			// call base class method
			return new CDAValueMessage().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// Returns a collection of ValueMessage objects that match the specified keyword.
		/// </summary>
		public virtual CEValueMessages GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// call base class method
			return new CDAValueMessage().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		//----------------------------------------------------------
		//		ClassServiceWebFormBase: Business Rule Validation
		//----------------------------------------------------------
		/// <summary>
		/// Validates the <see cref="CEValueMessage"/> object.
		/// <seealso cref="CEValueMessage" />
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEValueMessage ValueMessage)
		{
			// The result starts with no entries, so a message counts as valid unless code added
			// between the markers adds entries.
			var validationResult = new CValidationResult();
	
			// TCSValueMessageBase_ValidateCollection_begin
			// TCSValueMessageBase_ValidateCollection_end

			return validationResult;
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEValueMessage PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAValueMessage().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEValueMessages PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAValueMessage().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// A null connection is passed, so the data layer uses its own connection rather than
			// one shared with the caller.
			return new CDAValueMessage().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAValueMessage().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		/// <param name="cnnTx">Database transaction to use</param>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Passing the caller's cnnTx lets this action run inside a transaction the caller
			// controls. This method neither commits nor closes it.
			return new CDAValueMessage().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		/// <param name="cnnTx">Database transaction to use</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAValueMessage().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		
}
}
