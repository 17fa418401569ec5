using System;
using System.Linq;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Represents the service class for the
    /// <see cref="CERole">CERole</see>.
    /// </summary>
    public  class  CSRoleBase
    {
        /// <summary>
        /// Saves a CERole into the data store.
        /// </summary>
        /// <param name="Role">The instance of CERole to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <returns></returns>
        public virtual CERole Save(int AuthUserID, CEAppSettings appSettings, CERole Role, string saveComment)
        {
            // Passes a null connection so the full overload obtains its own transaction through
            // CConnectionTx.GetConnectionTx. The deepSave flag then defaults to false.
            return Save(AuthUserID, appSettings, Role, saveComment, null); //defaults to 'ShouldDeepSave' = false
        }

        /// <summary>
        /// Saves a CERole into the data store.
        /// </summary>
        /// <param name="Role">The instance of CERole to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="deepSave">Reserved; currently not used when saving.</param>
        /// <returns></returns>
        public virtual CERole Save(int AuthUserID, CEAppSettings appSettings, CERole Role, string saveComment, bool deepSave)
        {
            // Forwards with a null connection, so this save runs in its own transaction and is
            // committed here. The deepSave value is passed on, but the full overload never reads
            // it.
            return Save(AuthUserID, appSettings, Role, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a CERole into the data store.
        /// </summary>
        /// <param name="Role">The instance of CERole to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <returns></returns>
        public virtual CERole Save(int AuthUserID, CEAppSettings appSettings, CERole Role, string saveComment, CConnectionTx cnnTx)
        {
            // Supplies false for deepSave. The flag has no effect on the save, so this only
            // completes the argument list.
            return Save(AuthUserID, appSettings, Role, saveComment, cnnTx, false); //defaults to 'ShouldDeepSave' = false
        }

        /// <summary>
        /// Saves a CERole into the data store.
        /// </summary>
        /// <param name="Role">The instance of CERole to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <param name="deepSave">Reserved; currently not used when saving.</param>
        /// <returns></returns>
        public virtual CERole Save(int AuthUserID, CEAppSettings appSettings, CERole Role, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every later step uses this connection: the data save, the archive save, the commit
            // and the close. That is why the record and its archive row are committed or rolled
            // back together.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Use the returned instance from here on, not the argument. The archive is built
                // from what the data layer handed back, including its TransactionID.
                CERole currRole = new CDARole().Save(AuthUserID, Role, cnnTx);

                // The record decides for itself whether it needs an archive copy. When it does
                // not, nothing is written besides the save itself.
                if (currRole.ShouldArchive())
                {
                    //Archive stuff
                    CEArchive archive = new CEArchive(currRole, currRole.TransactionID.ForceInt(0), saveComment);
                    // Runs on the same cnnTx as the save, so a failure here rolls back the saved
                    // role too. The archive is saved with an empty comment, while the caller's
                    // saveComment goes into the archive record itself.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Commits only after both the save and the optional archive have succeeded.
                cnnTx.Commit();

                return currRole;
            }
            catch (Exception ex)
            {
                // Any failure in the save or the archive undoes the whole transaction before the
                // exception is passed on to the caller.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed even after a
                // commit or a rollback.
                cnnTx.Close();
            }
        }



        /// <summary>
        /// Deletes this instance of the CERole object from the data store.
        /// </summary>
        /// <param name="Role">The instance of the CERole to delete.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERole Role)
        {
            // Passes a null connection so the delete obtains and commits its own transaction.
            Delete(AuthUserID, appSettings, Role, null);
        }

        /// <summary>
        /// Delete this instance of the CERole object from the data store.
        /// This overload is used to perform a deletion as part of a transaction set of operations.
        /// </summary>
        /// <param name="Role">The instance of the CERole to delete.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERole Role, CConnectionTx cnnTx)
        {
            // The archive save, the archive logging and the delete all share this connection, so
            // they succeed or fail as one unit.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Archiving happens before the delete, while the role still exists. The archive
                // takes the fixed comment "Deleted" and the record's TransactionID, with 0 passed
                // as the fallback value.
                if (Role.ShouldArchive())
                {
                    //Archive stuff
                    CEArchive archive = new CEArchive(Role, Role.TransactionID.ForceInt(0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Logs the entity with the "Deleted\" marker before the row is removed. LogEntity
                // takes no connection, so this entry is not part of the transaction.
                CLibraryUtils.LogEntity(appSettings, Role, @"Deleted\");
                // Records the archive entries for this role inside the transaction, again before
                // the data-layer delete runs.
                new CSArchive().LogArchives(AuthUserID, appSettings, Role, @"Deleted\", true, cnnTx);
                // The delete runs last. If archiving or logging throws first, the role is never
                // removed.
                new CDARole().Delete(AuthUserID, Role, cnnTx);

                cnnTx.Commit();
                return;
            }
            catch (Exception ex)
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
        /// Deletes this collection of CERoles in their entirety, including the persistence for each one of the CERole objects.
        /// </summary>
        /// <param name="Roles">The collection of CERoles to remove from the data store.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERoles Roles)
        {
            // Passes a null connection so the whole collection is deleted in one transaction of
            // its own.
            Delete(AuthUserID, appSettings, Roles, null);
        }
        
        /// <summary>
        /// Deletes this collection of CERoles in their entirety, including the persistence for each one of the CERole objects.
        /// This overload is used to perform a deletion as part of a transaction set of operations.
        /// </summary>
        /// <param name="Roles">The collection of CERoles to remove from the data store.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERoles Roles, CConnectionTx cnnTx)
        {
            // One connection covers every item in the collection, so a single failure rolls back
            // the archives and the delete for all of them.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Each role is archived and logged one at a time, but all of them are removed by a
                // single bulk delete after the loop. With an empty collection nothing is archived,
                // and the bulk delete still receives the empty collection.
                foreach (CERole Role in Roles)
                {
                    if (Role.ShouldArchive())
                    {
                        //Archive stuff
                        CEArchive archive = new CEArchive(Role, Role.TransactionID.ForceInt(0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, Role, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, Role, @"Deleted\", true, cnnTx);
                }
                // Runs only after every item has been archived and logged. An exception from any
                // item skips it entirely.
                new CDARole().Delete(AuthUserID, Roles, cnnTx);

                cnnTx.Commit();
                return;
            }
            catch (Exception ex)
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
        /// <para>Executes an SQL Query against the data store returning a single instance of CERole.</para> 
        /// </summary>
        /// <param name="Role_ID">The Role_ID in the data store for the CERole to retrieve.</param>
        public virtual CERole GetByPrimaryKey(int AuthUserID, int Role_ID)
        {
            return new CDARole().GetByPrimaryKey(AuthUserID, Role_ID);
        }
        
        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a single instance of CERole.</para>
        /// </summary>
        /// <param name="Role_ID">The Role_ID in the data store for the CERole to retrieve.</param>
        /// <param name="Deep_Load">Reserved; currently not used when loading.</param>
        public virtual CERole GetByPrimaryKey(int AuthUserID, int Role_ID, bool Deep_Load)
        {
            // Deep_Load is ignored, so this overload returns the same result as the two-argument
            // version.
            return new CDARole().GetByPrimaryKey(AuthUserID, Role_ID);
        }

        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a collection of CERole objects.</para>
        /// </summary>
        public virtual CERoles GetByForeignKey(int AuthUserID, int IsActiveUserFilter, string RoleName)
        {
            // Asks for the default listing with sort column Unknown, ascending order, and 0 for
            // both page size and page number.
            return new CDARole().GetByForeignKey(AuthUserID, IsActiveUserFilter, RoleName, enColRole.Unknown, true, 0, 0);
        }


        /// <summary>
        /// Note the argument order: the sort arguments come before the paging arguments here, but
        /// after them in GetSearchByForeignKey.
        /// </summary>
        public virtual CERoles GetByForeignKey(int AuthUserID, int IsActiveUserFilter, string RoleName, enColRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDARole().GetByForeignKey(AuthUserID, IsActiveUserFilter, RoleName, SortColumn, SortAscending, PageSize, PageNum);
        }
		/// <summary>
        /// <para>Searches for all CE instances based on a foreign key and an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        /// <param name="PageSize">The number of results to return per page.</param>
        /// <param name="PageNum">The page to retrieve based on the Page size.</param>
        public virtual CERoles GetSearchByForeignKey(int AuthUserID, int IsActiveUserFilter, string RoleName, string Keyword, int PageSize, int PageNum, enColRole SortColumn, bool SortAscending)
        {
            return new CDARole().GetSearchByForeignKey(AuthUserID, IsActiveUserFilter, RoleName, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a collection of CERole objects.</para>
        /// </summary>
        public virtual CERoles GetAll(int AuthUserID)
        {
            return new CDARole().GetAll(AuthUserID);
        }

        /// <summary>
        /// <para>Searches for all CE instances based on an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        public virtual CERoles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDARole().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// <para>Searches for all CE instances based on an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        public virtual CERoles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDARole().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Always returns a fresh result with no checks added, so every role passes validation
        /// here. Derived classes can override this to add rules.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CERole Role)
        {
            var result = new CValidationResult();

            return result;
        }

		/// <summary>
        /// Generic single action perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CERole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARole().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Generic multiple action return perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CERoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARole().PerformActionMultiple(AuthUserID, action);
        }

		/// <summary>
        /// Generic single action perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passes a null connection, so the data layer handles the transaction instead of a
            // caller-supplied one.
            return new CDARole().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic multiple action return perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARole().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        #region Chained Transaction Implementation
        /// <summary>
        /// <para>Provides an implementation of an action to perform on the data store.</para>
        /// <para>This overload takes an argument of type CConnectionTx which will allow the caller to chain together multiple services methods inside of a TX resource.</para>
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // Passes the caller's connection through unchanged. This method neither commits nor
            // closes it, so the caller remains responsible for both.
            return new CDARole().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
		/// <summary>
        /// <para>Provides an implementation of an action to perform on the data store.</para>
        /// <para>This overload takes an argument of type CConnectionTx which will allow the caller to chain together multiple services methods inside of a TX resource.</para>
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDARole().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
