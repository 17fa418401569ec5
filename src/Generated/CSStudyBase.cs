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
    /// CSStudyBase base business service class. Every method is virtual so it may be overridden by inheriting classes.
    /// </summary>
    public class CSStudyBase
    {
        /// <summary>
        /// Saves a CEStudy object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="Study">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
        public virtual CEStudy Save(int AuthUserID, CEAppSettings appSettings, CEStudy Study, string saveComment)
        {
			// Passing null makes the full overload obtain its own connection and transaction, so
			// this save commits on its own rather than joining a caller's transaction.
			return Save(AuthUserID, appSettings, Study, saveComment, null);
        }
        /// <summary>
        /// Saves a CEStudy object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="Study">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
		/// <param name="deepSave">Currently ignored</param>
        public virtual CEStudy Save(int AuthUserID, CEAppSettings appSettings, CEStudy Study, string saveComment, bool deepSave)
        {
			// The deepSave flag is passed through but the full overload never reads it, so true
			// and false save the same way.
			return Save(AuthUserID, appSettings, Study, saveComment, null, deepSave);
        }
        /// <summary>
        /// Saves a CEStudy object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="cnnTx">Transaction Object</param>
        /// <param name="Study">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
        public virtual CEStudy Save(int AuthUserID, CEAppSettings appSettings, CEStudy Study, string saveComment, CConnectionTx cnnTx)
        {
			// Supplying false for deepSave has no effect on behaviour, because the full overload
			// ignores that flag.
			return Save(AuthUserID, appSettings, Study, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Saves a CEStudy object and returns the saved object. If the object does not exist
        /// it is created
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="cnnTx">Transaction Object</param>
        /// <param name="Study">Object to be saved</param>
		/// <param name="saveComment">Comment to be added to the archive</param>
		/// <param name="deepSave">Currently ignored</param>
        public virtual CEStudy Save(int AuthUserID, CEAppSettings appSettings, CEStudy Study, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			// GetConnectionTx runs before the try block, so a failure here surfaces without
			// Rollback or Close being called on anything.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Just pass it to the DA to save
				CDAStudy impl = new CDAStudy();
				// The archive is built from the object the data layer returns rather than from the
				// input, so it records whatever values and TransactionID that save produced.
				CEStudy ReturnVal = impl.Save(AuthUserID, Study, cnnTx);
        
				//Only archive if this object should be archived
				if(ReturnVal.ShouldArchive())
				{
					//Save Archive object
					CEArchive archive = new CEArchive(ReturnVal, CLibraryUtils.ForceInt(ReturnVal.TransactionID, 0), saveComment);
					// The archive row is written on the same cnnTx as the study, so a failure here
					// rolls back the study save as well.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Cleanup
				cnnTx.Commit();
				// Commit has already run before the return, so the caller receives an object that
				// is already persisted.
				return (ReturnVal);
			}
			catch(Exception ex)
			{
				// Every exception rolls back the study write and any archive write together, which
				// keeps them all-or-nothing.
				cnnTx.Rollback();
				// Writing "throw ex" rethrows the same exception object but resets its stack trace
				// to this method, while a bare "throw" would keep the original trace.
				throw ex;
			}
			finally
			{
				// Close runs on success and on failure alike, so the connection obtained above is
				// never left open by this method.
				cnnTx.Close();
			}
        }

		/// <summary>
		/// Deletes the object
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Study">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudy Study)
		{
			// Passing null means this delete runs in its own transaction and commits before it
			// returns.
			Delete(AuthUserID, appSettings, Study, null);
		}

		/// <summary>
		/// Deletes the object
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="cnnTx">Transaction Object</param>
		/// <param name="Study">Object to be deleted</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudy Study, CConnectionTx cnnTx)
		{
			// This is obtained outside the try block, so if it fails there is nothing to roll back
			// or close.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Only archive if this object should be archived
				if(Study.ShouldArchive())
				{
					//Create a CEArchive Object
					CEArchive archiveObj = new CEArchive(Study, CLibraryUtils.ForceInt(Study.TransactionID, 0), "Deleted");
					// The archive is written before the row is deleted, so it can still capture
					// the entity's state, and "Deleted" is stored as its comment.
					archiveObj = new CSArchive().Save(AuthUserID, archiveObj, "", cnnTx);
				}

				// Log the study
				CLibraryUtils.LogEntity(appSettings, Study, "Deleted\\");
				// Logging also runs before the delete. If the delete then fails, the archive row
				// rolls back, but anything LogEntity already wrote outside cnnTx may remain.
				new CSArchive().LogArchives(AuthUserID, appSettings, Study, "Deleted\\", true, cnnTx);

				//Just pass it to the DA to delete
				CDAStudy impl = new CDAStudy();
				// The row is deleted last, on the same transaction as the archive write, so a
				// failed delete leaves no orphan archive row.
				impl.Delete(AuthUserID, Study, cnnTx);

				// Cleanup
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				// A rollback here discards both the archive insert and any partial delete.
				cnnTx.Rollback();
				// "throw ex" resets the stack trace to this method.
				throw ex;
			}
			finally
			{
				// Close always runs, including after a commit or rollback has already been done.
				cnnTx.Close();
			}
		}

        /// <summary>
        /// Deletes a list of CEStudy objects
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="Studys">List of objects to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudys Studys)
        {
        	//Calls Delete(int AuthUserID, CEStudys Studys, CConnectionTx cnnTx) with cnnTx set to null
			Delete(AuthUserID, appSettings, Studys, null);
        }

        /// <summary>
        /// Deletes a list of CEStudy objects
        /// </summary>
        /// <param name="AuthUserID">user performing the operation</param>
        /// <param name="Studys">List of objects to be deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudys Studys, CConnectionTx cnnTx)
        {
			// One transaction covers the whole list, so all items are deleted or none are.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Every item is archived and logged before any row is deleted. An empty list skips
				// this loop and still calls the data layer.
				foreach(CEStudy temp in Studys)
				{
					//Only archive if this object should be archived
					if(temp.ShouldArchive())
					{
						//Create a CEArchive Object
						CEArchive archiveObj = new CEArchive(temp, CLibraryUtils.ForceInt(temp.TransactionID, 0), "Deleted");
						// Each archive is saved on the shared cnnTx, so a failure on any item
						// rolls back the archives already written for earlier items.
						archiveObj = new CSArchive().Save(AuthUserID, archiveObj, "", cnnTx);
					}

					// Log the study
					CLibraryUtils.LogEntity(appSettings, temp, "Deleted\\");
					// Logging happens per item, but the items are deleted together below as one
					// batch.
					new CSArchive().LogArchives(AuthUserID, appSettings, temp, "Deleted\\", true, cnnTx);
				}

				//Just pass it to the DA to delete
				CDAStudy impl = new CDAStudy();
				// The data layer receives the whole list as a single call rather than one call per
				// item.
				impl.Delete(AuthUserID, Studys, cnnTx);
				
				// Cleanup
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				// A rollback undoes every archive row and delete in the batch.
				cnnTx.Rollback();
				// "throw ex" replaces the stack trace of the original exception.
				throw ex;
			}
			finally
			{
				// Close always runs, whatever the outcome.
				cnnTx.Close();
			}
        }

		/// <summary>
		/// Returns an CEStudy object based on the given key
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Study_ID">Entity to find by</param>
		/// <returns>CEStudy object found or null</returns>
		public virtual CEStudy GetByPrimaryKey(int AuthUserID, int Study_ID)
		{
			// This runs without any transaction, and per the doc comment it returns null when no
			// study has this key.
			return new CDAStudy().GetByPrimaryKey(AuthUserID, Study_ID);
		}
		
		/// <summary>
		/// Returns an CEStudy object based on the given key
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Study_ID">Entity to find by</param>
		/// <param name="Deep_Load">Currently ignored</param>
		/// <returns>CEStudy object found or null</returns>
		public virtual CEStudy GetByPrimaryKey(int AuthUserID, int Study_ID, bool Deep_Load)
		{
			// Deep_Load is ignored, so this returns exactly the same result as the two-argument
			// overload.
			return new CDAStudy().GetByPrimaryKey(AuthUserID, Study_ID);
		}
        ///<summary>
        /// Returns an instance of CEStudys containing all objects matching the search foreign key values
        /// An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        ///<returns>CEStudys list of objects found matching the search</returns>
		public virtual CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID)
		{
			// This is an unpaged, unsorted form of the foreign-key lookup, and the filters are
			// passed through unchanged.
			return new CDAStudy().GetByForeignKey(AuthUserID, FilterPlatformID, IsCompleted, FilterDate, FilterID, ClassificationID, ComponentID);
		}
        ///<summary>
        /// Returns an instance of CEStudys containing all objects matching the search foreign key values
        /// An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        /// <param name="SortColumn">column to sort by</param>
        /// <param name="SortAscending">whether of not to sort ascending. set to true for asc, false for desc</param>
        /// <param name="PageSize">number of items per page to return, set to above 0 to use</param>
        /// <param name="PageNum">The Page number to return, set to above 0 to use</param>
        ///<returns>CEStudys list of objects found matching the search</returns>
		public virtual CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, enColStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// Paging applies only when PageSize and PageNum are above 0, for example PageSize 20
			// with PageNum 3, according to the doc comment.
			return new CDAStudy().GetByForeignKey(AuthUserID, FilterPlatformID, IsCompleted, FilterDate, FilterID, ClassificationID, ComponentID, SortColumn, SortAscending, PageSize, PageNum);
		}

        ///<summary>
		///Returns an instance of CEStudys containing all objects matching the keyword search and foreign key values
        ///An empty list will be returned if no objects are found
        ///</summary>
		/// <param name="AuthUserID">user performing the operation</param>
        ///<returns>CEStudys list of objects found matching the search</returns>
		public virtual CEStudys GetSearchByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, string Keyword, int PageSize, int PageNum, enColStudy SortColumn, bool SortAscending)
		{
			// The argument order differs from GetByForeignKey, with paging before sorting here, so
			// take care when switching between the two calls.
			return new CDAStudy().GetSearchByForeignKey(AuthUserID, FilterPlatformID, IsCompleted, FilterDate, FilterID, ClassificationID, ComponentID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Return all CEStudy objects in CEStudys type
		/// </summary>
		/// <returns>A CEStudys type that contains all the CEStudy objects</returns>
		public virtual CEStudys GetAll(int AuthUserID)
		{
			// Every study is returned with no paging.
			return new CDAStudy().GetAll(AuthUserID);
		}

		/// <summary>
		/// Gets a list of CEStudy objects based on the keyword provided
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Keyword">Keyword to search on</param>
		/// <param name="PageSize">number of items per page to return, set to above 0 to use</param>
		/// <param name="PageNum">The Page number to return, set to above 0 to use</param>
		/// <returns>CEStudys containing CEStudy objects found by the search</returns>
		public virtual CEStudys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			// Paging is applied only when both values are above 0.
			return new CDAStudy().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// Gets a list of CEStudy objects based on the keyword provided
		/// </summary>
		/// <param name="AuthUserID">user performing the operation</param>
		/// <param name="Keyword">Keyword to search on</param>
		/// <param name="TopNum">Top N number of results to get</param>
		/// <returns>CEStudys containing CEStudy objects found by the search</returns>
		public virtual CEStudys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// TopNum limits the number of results instead of paging them.
			return new CDAStudy().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		/// <summary>
		/// Method that validates an object
		/// </summary>
		/// <param name="AuthUserID">User performing the action this is used for custom validation</param>
		/// <param name="Study">Object to validate</param>
		/// <returns>ValidationResult object containing results and rules</returns>
		public virtual CValidationResult Validate(int AuthUserID, CEStudy Study)
		{
			// No rules are added, so every object validates successfully unless an override adds
			// checks, and nothing in this class calls Validate.
			CValidationResult result = new CValidationResult();
			return result;
		}
        
		/// <summary>
		/// Performs an action on a single CEStudy object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudy object as long as is has an ID in it</returns>
		public virtual CEStudy PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Actions run straight against the data layer with no transaction, archiving or
			// logging, and appSettings is not used.
			return new CDAStudy().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudy objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudys object</returns>
		public virtual CEStudys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Like the single form, this skips archive and logging, and appSettings goes unused.
			return new CDAStudy().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Performs an action on a single CEStudy object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudy object as long as is has an ID in it</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
            // Passing null means the data layer gets no transaction from this class.
            return new CDAStudy().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudy objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudys object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
            // A null cnnTx is handed to the data layer, and appSettings goes unused.
            return new CDAStudy().PerformActionMultipleCustom(AuthUserID, action, null);
		}
        
		/// <summary>
		/// Performs an action on a single CEStudy object
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudy object as long as is has an ID in it</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is passed through unchanged, and this class neither commits nor
			// closes it.
			return new CDAStudy().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// Performs an action on all or a set of CEStudy objects
		/// </summary>
		/// <param name="AuthUserID">User performing the action</param>
		/// <param name="action">Action object to be performed</param>
		/// <returns>Any standard CEStudys object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Commit and close of this transaction are left to the caller.
			return new CDAStudy().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
    }

}
