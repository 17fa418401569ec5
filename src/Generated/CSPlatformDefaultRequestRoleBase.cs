/*
 * Service layer for CEPlatformDefaultRequestRole records, which are identified by the pair
 * Platform_ID and Role_ID, over the CDAPlatformDefaultRequestRole data-access object. Writes
 * follow one pattern: resolve a CConnectionTx and do the data-access and CSArchive work on it.
 * Commit on success, roll back and rethrow on any exception, and close in finally. Convenience
 * overloads forward to the full Save or Delete with a null transaction and deepSave set to false.
 * Lookups, searches and service actions create a new data-access object per call and return its
 * result directly, without managing a transaction.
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
	/// All members are virtual, so a derived class can override individual operations and keep the
	/// inherited transaction and archiving flow for the rest.
	/// </summary>
	public class CSPlatformDefaultRequestRoleBase 
	{

		#region Save Methods

		/// <summary>
		/// Adds or updates a CEPlatformDefaultRequestRole in the database based on the state of the target
		/// </summary>
		/// <param name="AuthUserID">The UserID performing the this save</param>
		/// <param name="appSettings">The app Settings object at time of the Save</param>
		/// <param name="PlatformDefaultRequestRole">This is the object that is going to be persisited</param>
        /// <param name="saveComment">This is a comment describing the save </param>
		/// <returns>The saved Entity</returns>
        public virtual CEPlatformDefaultRequestRole Save(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, string saveComment)
        {
            // The null transaction is resolved later by CConnectionTx.GetConnectionTx inside the
            // full overload, and deepSave is set to false.
            return Save(AuthUserID, appSettings, PlatformDefaultRequestRole, saveComment, null, false);
        }

        public virtual CEPlatformDefaultRequestRole Save(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, string saveComment, bool deepSave)
        {
            // Forwards the caller's deepSave with a null transaction, leaving the full overload to
            // obtain one.
            return Save(AuthUserID, appSettings, PlatformDefaultRequestRole, saveComment, null, deepSave);
        }

        public virtual CEPlatformDefaultRequestRole Save(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, string saveComment, CConnectionTx cnnTx)
        {
            // Forwards the caller's transaction with deepSave false, so the save and its archive
            // join that transaction through the full overload.
            return Save(AuthUserID, appSettings, PlatformDefaultRequestRole, saveComment, cnnTx, false);
        }


        /// <summary>
        /// Writing the row and its optional archive record on the same cnnTx makes them succeed or
        /// roll back together.
        /// </summary>
        public virtual CEPlatformDefaultRequestRole Save(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // From here on the method works only with the resolved object: it commits, rolls back
            // and closes that one.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
                // NewEntity is what the data layer hands back after saving, and it, not the
                // incoming argument, is tested for archiving and archived below.
                CEPlatformDefaultRequestRole NewEntity =  da.Save(AuthUserID, PlatformDefaultRequestRole, cnnTx);

                // ShouldArchive on the saved entity decides whether an archive record is written
                // at all; when false, the method goes straight to commit.
                if (NewEntity.ShouldArchive())
                {
                    // The archive takes the saved entity, its TransactionID passed through
                    // ForceInt with 0 as the default, and the caller's saveComment; CSArchive.Save
                    // then receives an empty string as its own string argument.
                    CEArchive archive = new CEArchive(NewEntity, CLibraryUtils.ForceInt(NewEntity.TransactionID, 0), saveComment);
                    CSArchive sa = new CSArchive();
                    archive = sa.Save(AuthUserID, archive, "", cnnTx);
                }

                // The commit is reached only when the save and any archive write completed without
                // throwing.
                cnnTx.Commit();
                return NewEntity;
            }
            catch (Exception e)
            {
                // Rolling back undoes what was written on cnnTx, and throw e passes the caught
                // exception object to the caller.
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                 // Closing in finally releases the connection whether the method returned normally
                 // or rethrew.
                 cnnTx.Close();
            }
        }
		#endregion

		#region Delete Methods
        /// <summary>
        /// Deletes a CEPlatformDefaultRequestRole, archiving and logging it first.
        /// </summary>
        /// <param name="AuthUserID">The UserID performing the delete</param>
        /// <param name="PlatformDefaultRequestRole">The CEPlatformDefaultRequestRole to delete</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole)
        {
            // Forwards with a null transaction, so the full overload obtains its own through
            // GetConnectionTx.
            Delete(AuthUserID, appSettings, PlatformDefaultRequestRole, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, CConnectionTx cnnTx)
        {
			   // The resolved transaction carries the archive write, the archive logging and the
			   // delete below.
			   cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {

				// The archive record is written while the entity still exists, labelled with the
				// fixed comment "Deleted".
				if (PlatformDefaultRequestRole.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(PlatformDefaultRequestRole, CLibraryUtils.ForceInt(PlatformDefaultRequestRole.TransactionID, 0), "Deleted");
                    CSArchive sa = new CSArchive();
                    archive = sa.Save(AuthUserID, archive, "", cnnTx);
                }

                // LogEntity receives no transaction, so what it does is not undone by a rollback
                // of cnnTx. LogArchives is given cnnTx along with "Deleted\\" and true.
                CLibraryUtils.LogEntity(appSettings, PlatformDefaultRequestRole, "Deleted\\");
                (new CSArchive()).LogArchives(AuthUserID, appSettings, PlatformDefaultRequestRole, "Deleted\\", true, cnnTx);
	
                CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
                // The delete runs after archiving and logging; if it throws, the archive written
                // on cnnTx is rolled back as well.
                da.Delete(AuthUserID, PlatformDefaultRequestRole, cnnTx);

                // Commit happens only after archiving, logging and the delete have all succeeded.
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRoles PlatformDefaultRequestRoles)
		{
			// Collection delete with a null transaction, resolved inside the full overload.
			Delete(AuthUserID, appSettings, PlatformDefaultRequestRoles, null);	
		}

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRoles PlatformDefaultRequestRoles, CConnectionTx cnnTx)
		{
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
				// Archiving and logging run entity by entity. The first exception ends the loop
				// and rolls back every archive write already made through cnnTx. An empty
				// collection skips the loop and goes straight to the data-access delete and
				// commit.
				foreach (CEPlatformDefaultRequestRole PlatformDefaultRequestRole in PlatformDefaultRequestRoles)
				{
                    if (PlatformDefaultRequestRole.ShouldArchive())
                    {
                        // Each item is archived with its own TransactionID, converted by ForceInt
                        // with a default of 0, and the fixed comment "Deleted".
                        CEArchive archive = new CEArchive(PlatformDefaultRequestRole, CLibraryUtils.ForceInt(PlatformDefaultRequestRole.TransactionID, 0), "Deleted");
                        CSArchive sa = new CSArchive();
                        archive = sa.Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, PlatformDefaultRequestRole, "Deleted\\");
                    (new CSArchive()).LogArchives(AuthUserID, appSettings, PlatformDefaultRequestRole, "Deleted\\", true, cnnTx);
				}

                CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
                // A single data-access call removes the whole collection, reached only once every
                // item has been archived and logged.
                da.Delete(AuthUserID, PlatformDefaultRequestRoles, cnnTx);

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

        /// <summary>
        /// Both key parts are needed to identify one record, and they are passed to the data layer
        /// in the order Platform_ID, then Role_ID.
        /// </summary>
        public virtual CEPlatformDefaultRequestRole GetByPrimaryKey(int AuthUserID, int Platform_ID, int Role_ID)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.GetByPrimaryKey (AuthUserID, Platform_ID, Role_ID);
        }

		public virtual CEPlatformDefaultRequestRole GetByPrimaryKey(int AuthUserID, int Platform_ID, int Role_ID, bool Deep_Load)
		{
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
			return da.GetByPrimaryKey (AuthUserID, Platform_ID, Role_ID);
		}
		#endregion

		#region GetByForeignKey Methods


		public virtual CEPlatformDefaultRequestRoles GetByForeignKey(int AuthUserID, int Platform_ID, int Role_ID)
		{
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
			// Supplies enColPlatformDefaultRequestRole.Null as the sort column, ascending order,
			// and 0 for page size and page number, alongside both key values.
			return da.GetByForeignKey (AuthUserID, Platform_ID, Role_ID, enColPlatformDefaultRequestRole.Null, true, 0, 0);
		}

		public virtual CEPlatformDefaultRequestRoles GetByForeignKey(int AuthUserID, int Platform_ID, int Role_ID, enColPlatformDefaultRequestRole SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.GetByForeignKey(AuthUserID, Platform_ID, Role_ID, SortColumn, SortAscending, PageSize, PageNum);
		}


		public virtual CEPlatformDefaultRequestRoles GetSearchByForeignKey(int AuthUserID, int Platform_ID, int Role_ID, string Keyword, int PageSize, int PageNum, enColPlatformDefaultRequestRole SortColumn, bool SortAscending)
		{
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            // Both key values and the search arguments go to the data layer in the order received,
            // with paging before sorting.
            return da.GetSearchByForeignKey(AuthUserID, Platform_ID, Role_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Gets all PlatformDefaultRequestRoles
		/// </summary>
        /// <param name="AuthUserID">The UserID performing the request</param>
		/// <returns>A list of PlatformDefaultRequestRoles</returns>
		public virtual CEPlatformDefaultRequestRoles GetAll(int AuthUserID)
		{
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.GetAll(AuthUserID);
		}

        public virtual CEPlatformDefaultRequestRoles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEPlatformDefaultRequestRoles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            // TopNum is forwarded unchanged to the data layer's top-N search.
            return da.GetSearchTop(AuthUserID, Keyword, TopNum);
        }
		#endregion

		#region ValidateData
		public virtual CValidationResult Validate(int AuthUserID, CEPlatformDefaultRequestRole PlatformDefaultRequestRole)
		{
			CValidationResult vr = new CValidationResult();
			return vr;
		}
		#endregion
		
        
        #region ServiceActions
        
        /// <summary>
        /// The action methods pass the IServiceAction to the data layer and manage no transaction
        /// here.
        /// </summary>
        public virtual CEPlatformDefaultRequestRole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.PerformActionSingle(AuthUserID, action);
        }

        public virtual CEPlatformDefaultRequestRoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            // These overloads give the data layer a null connection, while the overloads that take
            // cnn forward the caller's connection.
            return da.PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnn)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.PerformActionSingleCustom(AuthUserID, action, cnn);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnn)
        {
            CDAPlatformDefaultRequestRole da = new CDAPlatformDefaultRequestRole();
            return da.PerformActionMultipleCustom(AuthUserID, action, cnn);
        }  

        #endregion

	}
}
