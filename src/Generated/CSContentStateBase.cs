/*
 * Service layer for CEContentState records that wraps the CDAContentState data-access object and
 * adds transaction handling and archiving around writes. Save and both Delete paths resolve a
 * CConnectionTx and run their data-access and CSArchive work on it. They then commit, or roll back
 * and rethrow on any exception, and close it in finally. Shorter overloads fill in null for the
 * transaction and false for deepSave and forward to the full overload. Reads, searches and service
 * actions create a fresh CDAContentState per call and return its result unchanged, with no
 * transaction handling of their own.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;


namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Every member is virtual, so a derived service class can replace any single operation while
	/// inheriting the rest.
	/// </summary>
	public class CSContentStateBase 
	{

		#region Save Methods

		/// <summary>
		/// Adds or updates a CEContentState in the database based on the state of the target
		/// </summary>
		/// <param name="AuthUserID">The UserID performing the this save</param>
		/// <param name="appSettings">The app Settings object at time of the Save</param>
		/// <param name="ContentState">This is the object that is going to be persisited</param>
        /// <param name="saveComment">This is a comment describing the save </param>
		/// <returns>The saved Entity</returns>
        public virtual CEContentState Save(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState, string saveComment)
        {
            // Passing null for the transaction leaves CConnectionTx.GetConnectionTx in the full
            // overload to supply one, and deepSave defaults to false.
            return Save(AuthUserID, appSettings, ContentState, saveComment, null, false);
        }

        public virtual CEContentState Save(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, ContentState, saveComment, null, deepSave);
        }

        public virtual CEContentState Save(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, ContentState, saveComment, cnnTx, false);
        }


        /// <summary>
        /// The data-access save and the optional archive write share cnnTx, so a failure in either
        /// undoes both before the exception reaches the caller.
        /// </summary>
        public virtual CEContentState Save(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The object returned here, not the original argument, is what the rest of this method
            // commits, rolls back and closes.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDAContentState da = new CDAContentState();
                // The archive below is built from the entity the data layer returns rather than
                // from the argument, so its TransactionID comes from the saved result.
                CEContentState NewEntity =  da.Save(AuthUserID, ContentState, cnnTx);

                // Archiving happens only when the saved entity's ShouldArchive returns true;
                // otherwise the save commits with no archive record.
                if (NewEntity.ShouldArchive())
                {
                    // TransactionID goes through ForceInt with 0 as the default, and saveComment
                    // becomes the archive's comment; the empty string is the separate string
                    // argument of CSArchive.Save.
                    CEArchive archive = new CEArchive(NewEntity, CLibraryUtils.ForceInt(NewEntity.TransactionID, 0), saveComment);
                    CSArchive sa = new CSArchive();
                    archive = sa.Save(AuthUserID, archive, "", cnnTx);
                }

                // Commit comes only after the entity save and any archive write have both
                // succeeded.
                cnnTx.Commit();
                return NewEntity;
            }
            catch (Exception e)
            {
                // An exception from the data layer, the archiving or the commit itself rolls back
                // the work done on cnnTx; throw e then passes the same exception object on.
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                 // Close runs on success and after a rollback alike, so the connection is released
                 // on every path out of the method.
                 cnnTx.Close();
            }
        }
		#endregion

		#region Delete Methods
        /// <summary>
        /// Deletes a CEContentState, archiving and logging it first.
        /// </summary>
        /// <param name="AuthUserID">The UserID performing the delete</param>
        /// <param name="ContentState">The CEContentState to delete</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState)
        {
            Delete(AuthUserID, appSettings, ContentState, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentState ContentState, CConnectionTx cnnTx)
        {
			   // The transaction is resolved the same way as in Save, and the returned object is
			   // the one committed, rolled back and closed below.
			   cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {

				// The archive is written before the row is deleted, while the entity still holds
				// its data, with the fixed comment "Deleted" instead of a caller-supplied one.
				if (ContentState.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(ContentState, CLibraryUtils.ForceInt(ContentState.TransactionID, 0), "Deleted");
                    CSArchive sa = new CSArchive();
                    archive = sa.Save(AuthUserID, archive, "", cnnTx);
                }

                // LogEntity takes no transaction, so its effect is not bound to cnnTx; LogArchives
                // does receive cnnTx, together with the "Deleted\\" string and true.
                CLibraryUtils.LogEntity(appSettings, ContentState, "Deleted\\");
                (new CSArchive()).LogArchives(AuthUserID, appSettings, ContentState, "Deleted\\", true, cnnTx);
	
                CDAContentState da = new CDAContentState();
                // The row is removed last, so if this call throws, the archive written above on
                // the same transaction is rolled back with it.
                da.Delete(AuthUserID, ContentState, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                 cnnTx.Close();
            }
        }

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentStates ContentStates)
		{
			Delete(AuthUserID, appSettings, ContentStates, null);	
		}

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEContentStates ContentStates, CConnectionTx cnnTx)
		{
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
				// Each entity is archived and logged in turn. An exception on any item stops the
				// loop and rolls back all archive writes already made on cnnTx. For an empty
				// collection the loop does nothing and the data-access delete still runs and
				// commits.
				foreach (CEContentState ContentState in ContentStates)
				{
                    if (ContentState.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(ContentState, CLibraryUtils.ForceInt(ContentState.TransactionID, 0), "Deleted");
                        CSArchive sa = new CSArchive();
                        archive = sa.Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, ContentState, "Deleted\\");
                    (new CSArchive()).LogArchives(AuthUserID, appSettings, ContentState, "Deleted\\", true, cnnTx);
				}

                CDAContentState da = new CDAContentState();
                // The whole collection is removed in one data-access call, reached only after
                // every item's archive and log steps have succeeded.
                da.Delete(AuthUserID, ContentStates, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                 cnnTx.Close();
            }
		}
	#endregion


        #region GetByPrimaryKey Methods

        public virtual CEContentState GetByPrimaryKey(int AuthUserID, int ContentState_ID)
        {
            CDAContentState da = new CDAContentState();
            return da.GetByPrimaryKey (AuthUserID, ContentState_ID);
        }

		public virtual CEContentState GetByPrimaryKey(int AuthUserID, int ContentState_ID, bool Deep_Load)
		{
            CDAContentState da = new CDAContentState();
			return da.GetByPrimaryKey (AuthUserID, ContentState_ID);
		}
		#endregion

		#region GetByForeignKey Methods


		public virtual CEContentStates GetByForeignKey(int AuthUserID)
		{
            CDAContentState da = new CDAContentState();
			// Fills in enColContentState.Null as the sort column, ascending order, and 0 for both
			// page size and page number, then calls the same data-access method as the paged
			// overload.
			return da.GetByForeignKey (AuthUserID, enColContentState.Null, true, 0, 0);
		}

		public virtual CEContentStates GetByForeignKey(int AuthUserID, enColContentState SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
            CDAContentState da = new CDAContentState();
            return da.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}


		public virtual CEContentStates GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColContentState SortColumn, bool SortAscending)
		{
            CDAContentState da = new CDAContentState();
            // The arguments are forwarded in the order received: keyword, page size and page
            // number, then sort column and direction.
            return da.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Gets all ContentStates
		/// </summary>
        /// <param name="AuthUserID">The UserID performing the request</param>
		/// <returns>A list of ContentStates</returns>
		public virtual CEContentStates GetAll(int AuthUserID)
		{
            CDAContentState da = new CDAContentState();
            return da.GetAll(AuthUserID);
		}

        public virtual CEContentStates GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAContentState da = new CDAContentState();
            return da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEContentStates GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAContentState da = new CDAContentState();
            return da.GetSearchTop(AuthUserID, Keyword, TopNum);
        }
		#endregion

		#region ValidateData
		public virtual CValidationResult Validate(int AuthUserID, CEContentState ContentState)
		{
			CValidationResult vr = new CValidationResult();
			return vr;
		}
		#endregion
		
        
        #region ServiceActions
        
        /// <summary>
        /// The service-action methods hand the IServiceAction straight to the data layer and open,
        /// commit or close no transaction here.
        /// </summary>
        public virtual CEContentState PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAContentState da = new CDAContentState();
            return da.PerformActionSingle(AuthUserID, action);
        }

        public virtual CEContentStates PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAContentState da = new CDAContentState();
            return da.PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAContentState da = new CDAContentState();
            // Without a connection argument, the custom overloads pass null as the data layer's
            // connection; the overloads below forward the caller's cnn instead.
            return da.PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAContentState da = new CDAContentState();
            return da.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnn)
        {
            CDAContentState da = new CDAContentState();
            return da.PerformActionSingleCustom(AuthUserID, action, cnn);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnn)
        {
            CDAContentState da = new CDAContentState();
            return da.PerformActionMultipleCustom(AuthUserID, action, cnn);
        }  

        #endregion

	}
}
