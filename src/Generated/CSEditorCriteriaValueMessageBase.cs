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
	/// Business Service for EditorCriteriaValueMessage 
	///<para> Class CSEditorCriteriaValueMessageBase </para>
	///</summary>
	public class CSEditorCriteriaValueMessageBase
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
		/// <param name="EditorCriteriaValueMessage">New Object to be saved</param>
		///<param name="saveComment">User to enter why an entity was changed or create (optional)</param>
		public virtual CEEditorCriteriaValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage, string saveComment)
		{
			// create transaction
			return Save(AuthUserID, appSettings, EditorCriteriaValueMessage, saveComment, null, false);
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
		/// <param name="EditorCriteriaValueMessage">New Object to be saved</param>
		/// <param name="saveComment">User to enter why an entity was changed or create (optional)</param>
		/// <param name="deepSave">Whether or not to save children</param>
		public virtual CEEditorCriteriaValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage, string saveComment, bool deepSave)
		{
			// create transaction with string transaction history
			return Save(AuthUserID, appSettings, EditorCriteriaValueMessage, saveComment, null, deepSave);
		}

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated. Otherwise a new record will be created.
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="EditorCriteriaValueMessage">New Object to be saved</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual CEEditorCriteriaValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage, string saveComment, CConnectionTx cnnTx)
		{
			// by default, redirect deep save to false
			return Save(AuthUserID, appSettings, EditorCriteriaValueMessage, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Save the records
		/// </summary>
		/// <remarks>
		/// If the record already exists in the database, it will be updated. Otherwise a new record will be created.
		/// </remarks>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="EditorCriteriaValueMessage">New Object to be saved</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		/// <param name="deepSave">Whether or not to save children</param>
		public virtual CEEditorCriteriaValueMessage Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// define the parameters
			// TCSEditorCriteriaValueMessageBase_BeforeSave_begin
			// TCSEditorCriteriaValueMessageBase_BeforeSave_end

			// local vars
			CEEditorCriteriaValueMessage cbReturn = null;

			// associate the connection
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			// Everything below runs on the one cnnTx from GetConnectionTx, so the record write and
			// its archive row commit or roll back together. The finally block closes cnnTx on
			// success and on failure alike.
			try
			{
				CDAEditorCriteriaValueMessage _daEditorCriteriaValueMessage = new CDAEditorCriteriaValueMessage();
				// The data layer's returned object, not the caller's argument, is used from here
				// on. ShouldArchive and TransactionID are read from what was actually saved.
				cbReturn = _daEditorCriteriaValueMessage.Save(AuthUserID, EditorCriteriaValueMessage, cnnTx);
		
		
		// TCSEditorCriteriaValueMessage_Save_begin
		// TCSEditorCriteriaValueMessage_Save_end

				// if it should be archived, archive
				if (cbReturn.ShouldArchive())
				{
					// TransactionID comes from the saved record, so the archive row points at the
					// transaction this save produced. 0 is the fallback ForceInt is given when
					// that value cannot be read as an int. saveComment is carried into the archive
					// unchanged and may be empty.
					CEArchive archive = new CEArchive(cbReturn, CLibraryUtils.ForceInt(cbReturn.TransactionID, 0), saveComment);
		
		// TCSEditorCriteriaValueMessage_Archive_begin
		// TCSEditorCriteriaValueMessage_Archive_end
		
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// commit transaction
				cnnTx.Commit();
				
				// defaults of returns
				// TCSEditorCriteriaValueMessageBase_AfterSave_begin
				// TCSEditorCriteriaValueMessageBase_AfterSave_end

				return cbReturn;
			}
			catch (Exception e)
			{
				// Rollback undoes both the record write and any archive row already saved on this
				// connection. The exception is then thrown again, so callers always see the
				// failure.
				cnnTx.Rollback();
				// TCSEditorCriteriaValueMessageBase_SaveException_begin
				// TCSEditorCriteriaValueMessageBase_SaveException_end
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
		/// <param name="EditorCriteriaValueMessage">New object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage)
		{
			// create transcation object
			Delete(AuthUserID, appSettings, EditorCriteriaValueMessage, null);
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="EditorCriteriaValueMessage">New object to be deleted</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessage EditorCriteriaValueMessage, CConnectionTx cnnTx)
		{
			// define the parameters
			// TCSEditorCriteriaValueMessageBase_BeforeDelete_begin
			// TCSEditorCriteriaValueMessageBase_BeforeDelete_end

			// construct a new object; if a transaction was passed in, it will be used
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// The order is archive, then log, then delete. The entity is still in the database
			// while it is archived and logged. Moving the delete earlier would archive and log a
			// record that is already gone.
			try
			{
				// archive first
				if (EditorCriteriaValueMessage.ShouldArchive())
				{
		
		// TCSEditorCriteriaValueMessage_Archive_begin
		// TCSEditorCriteriaValueMessage_Archive_end
		
					CEArchive archive = new CEArchive(EditorCriteriaValueMessage, CLibraryUtils.ForceInt(EditorCriteriaValueMessage.TransactionID, 0), "Deleted");
					// The archive save takes cnnTx, so if the delete below fails, the archive row
					// rolls back with it.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// log to file
				CLibraryUtils.LogEntity(appSettings, EditorCriteriaValueMessage, "Deleted\\");
				// LogEntity takes no cnnTx, so its "Deleted\\" log entry stays even when a later
				// step fails and the transaction rolls back. LogArchives does take cnnTx and reads
				// within the open transaction, which includes the archive row just saved.
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaValueMessage, "Deleted\\", true, cnnTx);

				// delete on its own
				CDAEditorCriteriaValueMessage _daEditorCriteriaValueMessage = new CDAEditorCriteriaValueMessage();
				// This runs only after archiving and logging have succeeded. Any exception from
				// them skips the delete.
				_daEditorCriteriaValueMessage.Delete(AuthUserID, EditorCriteriaValueMessage, cnnTx);
		
		
		// TCSEditorCriteriaValueMessage_Delete_begin
		// TCSEditorCriteriaValueMessage_Delete_end

				// commit transaction
				cnnTx.Commit();
				
				// TCSEditorCriteriaValueMessageBase_AfterDelete_begin
				// TCSEditorCriteriaValueMessageBase_AfterDelete_end
				
			}
			catch (Exception ex)
			{
				// This rolls back the archive row and the delete together. File log entries
				// written before the failure are not undone.
				cnnTx.Rollback();
				// TCSEditorCriteriaValueMessageBase_DeleteException_begin
				// TCSEditorCriteriaValueMessageBase_DeleteException_end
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
		/// <param name="EditorCriteriaValueMessages">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessages EditorCriteriaValueMessages)
		{
			// define the parameters
			// TCSEditorCriteriaValueMessageBase_BeforeDeleteCollection_begin
			// TCSEditorCriteriaValueMessageBase_BeforeDeleteCollection_end

			// create transcation object - it will be used in both deletes
			Delete(AuthUserID, appSettings, EditorCriteriaValueMessages, null);
		}

		/// <summary>
		/// Delete the record
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="EditorCriteriaValueMessages">Object to be deleted</param>
		/// <param name="cnnTx">If this connection is passed in, the transaction will NOT be commited</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaValueMessages EditorCriteriaValueMessages, CConnectionTx cnnTx)
		{
			// create a single database connection
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// One connection serves every item, so the archives for all items and the batch delete
			// commit or fail as a unit.
			try
			{
				// archive before
				foreach(CEEditorCriteriaValueMessage EditorCriteriaValueMessage in EditorCriteriaValueMessages)
				{
					// archive first
					if (EditorCriteriaValueMessage.ShouldArchive())
					{
		
		// TCSEditorCriteriaValueMessage_Archive_begin
		// TCSEditorCriteriaValueMessage_Archive_end
		
						CEArchive archive = new CEArchive(EditorCriteriaValueMessage, CLibraryUtils.ForceInt(EditorCriteriaValueMessage.TransactionID, 0), "Deleted");
						// Each item is archived with the fixed comment "Deleted" and its own
						// TransactionID, with 0 as the fallback.
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					// log to file
					CLibraryUtils.LogEntity(appSettings, EditorCriteriaValueMessage, "Deleted\\");
					// Every item is archived and logged before any row is deleted. If an item
					// fails partway through the loop, no rows are deleted, but log entries for the
					// earlier items remain.
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaValueMessage, "Deleted\\", true, cnnTx);
				}
			
				// call overloaded method
		CDAEditorCriteriaValueMessage _daEditorCriteriaValueMessage = new CDAEditorCriteriaValueMessage();
		// One data-layer call deletes the whole collection. On an empty collection the loop does
		// nothing, and this call and the commit still run.
		_daEditorCriteriaValueMessage.Delete(AuthUserID, EditorCriteriaValueMessages, cnnTx);
		
		
		// TCSEditorCriteriaValueMessage_Delete_begin
		// TCSEditorCriteriaValueMessage_Delete_end

				// commit transaction
				cnnTx.Commit();
				
				// TCSEditorCriteriaValueMessageBase_AfterDeleteCollection_begin
				// TCSEditorCriteriaValueMessageBase_AfterDeleteCollection_end
				
			}
			catch (Exception ex)
			{
				// roll the transaction back
				cnnTx.Rollback();
				// TCSEditorCriteriaValueMessageBase_DeleteCollectionException_begin
				// TCSEditorCriteriaValueMessageBase_DeleteCollectionException_end
				throw ex;
			}
			finally
			{
				// close the transaction
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Returns a EditorCriteriaValueMessage object based on primary key(s).
		/// <para>Calls overloaded method with Deep Load set to false.</para>
		/// <para>Invokes service GetByPrimaryKey.</para>
		/// </summary>
		/// <returns>EditorCriteriaValueMessage object</returns>
		public virtual CEEditorCriteriaValueMessage GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID)
		{
			// This is a direct pass-through to the data layer with the two-part key
			// (EditorCriteria_ID, ValueMessage_ID). Both ids are needed to identify one row.
			return new CDAEditorCriteriaValueMessage().GetByPrimaryKey(AuthUserID, EditorCriteria_ID, ValueMessage_ID);
		}

		/// <summary>
		/// Returns a EditorCriteriaValueMessage object based on primary key(s)
		/// </summary>
		/// <param name="EditorCriteria_ID"> value.</param>
		/// <param name="ValueMessage_ID"> value.</param>
		/// <param name="Deep_Load">if true, loads all association and detail objects</param>
		/// <returns>EditorCriteriaValueMessage object</returns>
		public virtual CEEditorCriteriaValueMessage GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID, bool Deep_Load)
		{
			// Deep_Load is not forwarded, so this returns the same as the three-argument overload.
			return new CDAEditorCriteriaValueMessage().GetByPrimaryKey(AuthUserID, EditorCriteria_ID, ValueMessage_ID);
		}

		/// <summary>
		/// Returns EditorCriteriaValueMessage objects for the EditorCriteria_ID FK
		/// <para>Calls overloaded method. Sorts ascending. Invokes service GetByForeignKey using specified stored procedure.</para>
		/// </summary>
		public virtual CEEditorCriteriaValueMessages GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID)
		{
			// get at business layer
			return new CDAEditorCriteriaValueMessage().GetByForeignKey(AuthUserID, EditorCriteria_ID, ValueMessage_ID, enColEditorCriteriaValueMessage.None, true, 0, 0);
		}

		/// <summary>
		/// Returns all EditorCriteriaValueMessage objects for the EditorCriteria_ID FK
		/// </summary>
		/// <param name="EditorCriteria_ID">Foreign key value.</param>
		/// <param name="ValueMessage_ID">Foreign key value.</param>
		/// <param name="SortColumn">Sort expression for results</param>
		/// <param name="SortAscending">True if the sort order should be ascending, otherwise false</param>
		/// <param name="PageSize">Maximum number of records to return</param>
		/// <param name="PageNum">Page number of the result set to request, zero based index</param>
		public virtual CEEditorCriteriaValueMessages GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID, enColEditorCriteriaValueMessage SortColumn, bool SortAscending, int PageSize, Int32 PageNum)
		{
			// get in business services layer
			return new CDAEditorCriteriaValueMessage().GetByForeignKey(AuthUserID, EditorCriteria_ID, ValueMessage_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Returns a collection of EditorCriteriaValueMessage objects that match the specified keyword.
		/// </summary>
		/// <param name="EditorCriteria_ID">value.</param>
		/// <param name="ValueMessage_ID">value.</param>
		/// <param name="Keyword">Freetext based keyword search.</param>
		/// <param name="PageSize">Maximum number of records to return</param>
		/// <param name="PageNum">Page number of the result set to request, zero based index</param>
		/// <param name="SortColumn">Sort expression for results</param>
		/// <param name="SortAscending">True to sort ascending, otherwise false.</param>
		/// <returns>Collection of EditorCriteriaValueMessage objects that match the specified keyword.</returns>
		public virtual CEEditorCriteriaValueMessages GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID, string Keyword, int PageSize, Int32 PageNum, enColEditorCriteriaValueMessage SortColumn, bool SortAscending)
		{
			// call base class method
			return new CDAEditorCriteriaValueMessage().GetSearchByForeignKey(AuthUserID, EditorCriteria_ID, ValueMessage_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Returns all EditorCriteriaValueMessage objects.
		/// <para>Calls overloaded method. Sorts by primary key ascending. Invokes service GetAll using specified stored procedure.</para>
		/// </summary>
		public virtual CEEditorCriteriaValueMessages GetAll(int AuthUserID)
		{
			// get at business layer
			return new CDAEditorCriteriaValueMessage().GetAll(AuthUserID);
		}

		/// <summary>
		/// Returns a collection of EditorCriteriaValueMessage objects that match the specified keyword.
		/// </summary>
		public virtual CEEditorCriteriaValueMessages GetSearch(int AuthUserID, string Keyword, int PageSize, Int32 PageNum)
		{
			// call base class method
			return new CDAEditorCriteriaValueMessage().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// Returns a collection of EditorCriteriaValueMessage objects that match the specified keyword.
		/// </summary>
		public virtual CEEditorCriteriaValueMessages GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// call base class method
			return new CDAEditorCriteriaValueMessage().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		//----------------------------------------------------------
		//		ClassServiceWebFormBase: Business Rule Validation
		//----------------------------------------------------------
		/// <summary>
		/// Validates the <see cref="CEEditorCriteriaValueMessage"/> object.
		/// <seealso cref="CEEditorCriteriaValueMessage" />
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEEditorCriteriaValueMessage EditorCriteriaValueMessage)
		{
			// The result starts with no entries, so a message counts as valid unless code added
			// between the markers adds entries.
			var validationResult = new CValidationResult();
	
			// TCSEditorCriteriaValueMessageBase_ValidateCollection_begin
			// TCSEditorCriteriaValueMessageBase_ValidateCollection_end

			return validationResult;
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEEditorCriteriaValueMessage PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// appSettings is accepted here but not passed to the data layer.
			return new CDAEditorCriteriaValueMessage().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEEditorCriteriaValueMessages PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteriaValueMessage().PerformActionMultiple(AuthUserID, action);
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
			return new CDAEditorCriteriaValueMessage().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Execute by name
		/// </summary>
		/// <param name="AuthUserID">ID of authenticated user</param>
		/// <param name="appSettings">Application Settings</param>
		/// <param name="action">Name of service action to invoke and object to invoke method on</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorCriteriaValueMessage().PerformActionMultipleCustom(AuthUserID, action, null);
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
			return new CDAEditorCriteriaValueMessage().PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
			// As above, the caller owns cnnTx and is responsible for committing and closing it.
			return new CDAEditorCriteriaValueMessage().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		
}
}
