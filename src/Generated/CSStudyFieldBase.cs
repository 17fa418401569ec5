using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// CSStudyFieldBase base business service class. Every method is virtual so it may be overridden by inheriting classes.
    /// </summary>
    public class CSStudyFieldBase
    {
        /// <summary>
        /// Saves a CEStudyField object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="StudyField">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
        public virtual CEStudyField Save(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField, string saveComment)
        {
			// Passing null gives this save its own transaction, which commits before the method
			// returns.
			return Save(AuthUserID, appSettings, StudyField, saveComment, null);
        }
        /// <summary>
        /// Saves a CEStudyField object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="StudyField">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
		/// <param name="deepSave">Currently ignored</param>
        public virtual CEStudyField Save(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField, string saveComment, bool deepSave)
        {
			// deepSave has no effect, because the full overload never reads it.
			return Save(AuthUserID, appSettings, StudyField, saveComment, null, deepSave);
        }
        /// <summary>
        /// Saves a CEStudyField object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="cnnTx">Transaction Object</param>
        /// <param name="StudyField">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
        public virtual CEStudyField Save(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField, string saveComment, CConnectionTx cnnTx)
        {
			// The false value for deepSave is ignored further down.
			return Save(AuthUserID, appSettings, StudyField, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Saves a CEStudyField object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="cnnTx">Transaction Object</param>
        /// <param name="StudyField">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
		/// <param name="deepSave">Currently ignored</param>
        public virtual CEStudyField Save(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			// This call sits outside the try block, so if it fails no rollback or close happens.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Just pass it to the DA to save
				CDAStudyField impl = new CDAStudyField();
				// The archive below is built from the returned object, so it reflects the values
				// and TransactionID as saved.
				CEStudyField ReturnVal = impl.Save(AuthUserID, StudyField, cnnTx);
        
				//Only archive if this object should be archived
				if(ReturnVal.ShouldArchive())
				{
					//Save Archive object
					CEArchive archive = new CEArchive(ReturnVal, CLibraryUtils.ForceInt(ReturnVal.TransactionID, 0), saveComment);
					// The archive shares cnnTx, so if it fails the field save is rolled back too.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Cleanup
				cnnTx.Commit();
				// The object is returned only after the commit has succeeded.
				return (ReturnVal);
			}
			catch(Exception ex)
			{
				// Rolling back undoes both the field write and the archive write.
				cnnTx.Rollback();
				// "throw ex" resets the stack trace of the original exception.
				throw ex;
			}
			finally
			{
				// The connection is closed on every path out of this method.
				cnnTx.Close();
			}
        }

		/// <summary>
		/// Deletes the object
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="StudyField">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField)
		{
			// Passing null means this delete runs in a transaction of its own.
			Delete(AuthUserID, appSettings, StudyField, null);
		}

		/// <summary>
		/// Deletes the object
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="cnnTx">Transaction Object</param>
		/// <param name="StudyField">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyField StudyField, CConnectionTx cnnTx)
		{
			// This is acquired outside the try block, so a failure here skips both rollback and
			// close.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Only archive if this object should be archived
				if(StudyField.ShouldArchive())
				{
					//Create a CEArchive Object
					CEArchive archiveObj = new CEArchive(StudyField, CLibraryUtils.ForceInt(StudyField.TransactionID, 0), "Deleted");
					// The archive is written before the delete so that the field's data is still
					// present, and "Deleted" is recorded as its comment.
					archiveObj = new CSArchive().Save(AuthUserID, archiveObj, "", cnnTx);
				}

				// Log the study field
				CLibraryUtils.LogEntity(appSettings, StudyField, "Deleted\\");
				// Logging runs before the delete. If the delete later rolls back, anything
				// LogEntity wrote outside cnnTx may remain.
				new CSArchive().LogArchives(AuthUserID, appSettings, StudyField, "Deleted\\", true, cnnTx);

				//Just pass it to the DA to delete
				CDAStudyField impl = new CDAStudyField();
				// The delete comes last, on the same transaction as the archive row.
				impl.Delete(AuthUserID, StudyField, cnnTx);

				// Cleanup
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				// A rollback discards both the archive row and the delete.
				cnnTx.Rollback();
				// "throw ex" loses the original stack trace.
				throw ex;
			}
			finally
			{
				// Close always runs, on success and on failure.
				cnnTx.Close();
			}
		}

        /// <summary>
        /// Deletes a list of CEStudyField objects
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="StudyFields">List of objects to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyFields StudyFields)
        {
        	//Calls Delete(int AuthUserID, CEStudyFields StudyFields, CConnectionTx cnnTx) with cnnTx set to null
			Delete(AuthUserID, appSettings, StudyFields, null);
        }

        /// <summary>
        /// Deletes a list of CEStudyField objects
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="StudyFields">List of objects to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyFields StudyFields, CConnectionTx cnnTx)
        {
			// A single transaction covers every field in the list.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Every field is archived and logged before any is deleted. With an empty list the
				// data-layer delete is still called.
				foreach(CEStudyField temp in StudyFields)
				{
					//Only archive if this object should be archived
					if(temp.ShouldArchive())
					{
						//Create a CEArchive Object
						CEArchive archiveObj = new CEArchive(temp, CLibraryUtils.ForceInt(temp.TransactionID, 0), "Deleted");
						// A failure on any item rolls back the archive rows already written for
						// earlier items.
						archiveObj = new CSArchive().Save(AuthUserID, archiveObj, "", cnnTx);
					}

					// Log the study field
					CLibraryUtils.LogEntity(appSettings, temp, "Deleted\\");
					// Log entries are written per item, while the delete below is one batch call.
					new CSArchive().LogArchives(AuthUserID, appSettings, temp, "Deleted\\", true, cnnTx);
				}

				//Just pass it to the DA to delete
				CDAStudyField impl = new CDAStudyField();
				// The whole list goes to the data layer in a single call.
				impl.Delete(AuthUserID, StudyFields, cnnTx);
				
				// Cleanup
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				// A rollback undoes all the archives and the batch delete together.
				cnnTx.Rollback();
				// "throw ex" resets the stack trace.
				throw ex;
			}
			finally
			{
				// Close always runs.
				cnnTx.Close();
			}
        }

		/// <summary>
		/// Returns an CEStudyField object based on the given key
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Field_ID">Entity to find by</param>
		/// <returns>CEStudyField object found or null</returns>
		public virtual CEStudyField GetByPrimaryKey(int AuthUserID, int Field_ID)
		{
			// No transaction is used here, and per the doc comment the result is null when nothing
			// matches.
			return new CDAStudyField().GetByPrimaryKey(AuthUserID, Field_ID);
		}
		
		/// <summary>
		/// Returns an CEStudyField object based on the given key
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Field_ID">Entity to find by</param>
		/// <param name="Deep_Load">Currently ignored</param>
		/// <returns>CEStudyField object found or null</returns>
		public virtual CEStudyField GetByPrimaryKey(int AuthUserID, int Field_ID, bool Deep_Load)
		{
			// Deep_Load is ignored, so this behaves the same as the two-argument overload.
			return new CDAStudyField().GetByPrimaryKey(AuthUserID, Field_ID);
		}
        ///<summary>
        /// Returns an instance of CEStudyFields containing all objects matching the search foreign key values
        /// An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        ///<returns>CEStudyFields list of objects found matching the search</returns>
		public virtual CEStudyFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, string Name)
		{
			// This is the unpaged, unsorted foreign-key lookup, and the filters are passed through
			// unchanged.
			return new CDAStudyField().GetByForeignKey(AuthUserID, EditorDataType_ID, Name);
		}
        ///<summary>
        /// Returns an instance of CEStudyFields containing all objects matching the search foreign key values
        /// An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        /// <param name="SortColumn">column to sort by</param>
        /// <param name="SortAscending">whether of not to sort ascending. set to true for asc, false for desc</param>
        /// <param name="PageSize">number of items per page to return, set to above 0 to use</param>
        /// <param name="PageNum">The Page number to return, set to above 0 to use</param>
        ///<returns>CEStudyFields list of objects found matching the search</returns>
		public virtual CEStudyFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, string Name, enColStudyField SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// Paging applies only when both PageSize and PageNum are above 0.
			return new CDAStudyField().GetByForeignKey(AuthUserID, EditorDataType_ID, Name, SortColumn, SortAscending, PageSize, PageNum);
		}

        ///<summary>
		///Returns an instance of CEStudyFields containing all objects matching the keyword search and foreign key values
        ///An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        ///<returns>CEStudyFields list of objects found matching the search</returns>
		public virtual CEStudyFields GetSearchByForeignKey(int AuthUserID, int EditorDataType_ID, string Name, string Keyword, int PageSize, int PageNum, enColStudyField SortColumn, bool SortAscending)
		{
			// The parameter order puts paging before sorting, which is the reverse of
			// GetByForeignKey.
			return new CDAStudyField().GetSearchByForeignKey(AuthUserID, EditorDataType_ID, Name, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Return all CEStudyField objects in CEStudyFields type
		/// </summary>
		/// <returns>A CEStudyFields type that contains all the CEStudyField objects</returns>
		public virtual CEStudyFields GetAll(int AuthUserID)
		{
			// Every field is returned with no paging.
			return new CDAStudyField().GetAll(AuthUserID);
		}

		/// <summary>
		/// Gets a list of CEStudyField objects based on the keyword provided
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Keyword">Keyword to search on</param>
		/// <param name="PageSize">number of items per page to return, set to above 0 to use</param>
		/// <param name="PageNum">The Page number to return, set to above 0 to use</param>
		/// <returns>CEStudyFields containing CEStudyField objects found by the search</returns>
		public virtual CEStudyFields GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			// Paging is used only when both values are above 0.
			return new CDAStudyField().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// Gets a list of CEStudyField objects based on the keyword provided
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Keyword">Keyword to search on</param>
		/// <param name="TopNum">Top N number of results to get</param>
		/// <returns>CEStudyFields containing CEStudyField objects found by the search</returns>
		public virtual CEStudyFields GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// TopNum caps the number of results returned.
			return new CDAStudyField().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		/// <summary>
		/// Method that validates an object
		/// </summary>
		/// <param name="AuthUserID">User performing the action this is used for custom validation</param>
		/// <param name="StudyField">Object to validate</param>
		/// <returns>ValidationResult object containing results and rules</returns>
		public virtual CValidationResult Validate(int AuthUserID, CEStudyField StudyField)
		{
			// The result is always empty, so every object passes unless an override adds rules.
			CValidationResult result = new CValidationResult();
			return result;
		}
        
		/// <summary>
		/// Performs an action on a single CEStudyField object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyField object as long as is has an ID in it</returns>
		public virtual CEStudyField PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// This bypasses the transaction, archiving and logging, and appSettings is not used.
			return new CDAStudyField().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudyField objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyFields object</returns>
		public virtual CEStudyFields PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Like the single form, there is no archive or log step, and appSettings is ignored.
			return new CDAStudyField().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Performs an action on a single CEStudyField object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyField object as long as is has an ID in it</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
            // A null cnnTx is passed, so this class supplies no transaction.
            return new CDAStudyField().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudyField objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyFields object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
            // The data layer receives no transaction from this class, and appSettings is unused.
            return new CDAStudyField().PerformActionMultipleCustom(AuthUserID, action, null);
		}
        
		/// <summary>
		/// Performs an action on a single CEStudyField object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyField object as long as is has an ID in it</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's transaction is passed through, and committing and closing it remain the
			// caller's job.
			return new CDAStudyField().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudyField objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudyFields object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller owns this transaction, and this class never commits or closes it.
			return new CDAStudyField().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
    }

}
