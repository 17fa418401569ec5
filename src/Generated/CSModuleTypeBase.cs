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
    /// <see cref="CEModuleType">CEModuleType</see>.
    /// </summary>
    public  class  CSModuleTypeBase
    {
        /// <summary>
        /// Saves a CEModuleType into the data store.
        /// </summary>
        /// <param name="ModuleType">The instance of CEModuleType to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <returns></returns>
        public virtual CEModuleType Save(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType, string saveComment)
        {
            // Passes a null connection so the full overload obtains its own transaction through
            // CConnectionTx.GetConnectionTx. The deepSave flag then defaults to false.
            return Save(AuthUserID, appSettings, ModuleType, saveComment, null); //defaults to 'ShouldDeepSave' = false
        }

        /// <summary>
        /// Saves a CEModuleType into the data store.
        /// </summary>
        /// <param name="ModuleType">The instance of CEModuleType to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="deepSave">Reserved; currently not used when saving.</param>
        /// <returns></returns>
        public virtual CEModuleType Save(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType, string saveComment, bool deepSave)
        {
            // Forwards with a null connection, so this save runs in its own transaction and is
            // committed here. The deepSave value is passed on, but the full overload never reads
            // it.
            return Save(AuthUserID, appSettings, ModuleType, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a CEModuleType into the data store.
        /// </summary>
        /// <param name="ModuleType">The instance of CEModuleType to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <returns></returns>
        public virtual CEModuleType Save(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType, string saveComment, CConnectionTx cnnTx)
        {
            // Supplies false for deepSave. The flag has no effect on the save, so this only
            // completes the argument list.
            return Save(AuthUserID, appSettings, ModuleType, saveComment, cnnTx, false); //defaults to 'ShouldDeepSave' = false
        }

        /// <summary>
        /// Saves a CEModuleType into the data store.
        /// </summary>
        /// <param name="ModuleType">The instance of CEModuleType to save.</param>
        /// <param name="saveComment">A short comment to save to the audit log for this save event.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        /// <param name="deepSave">Reserved; currently not used when saving.</param>
        /// <returns></returns>
        public virtual CEModuleType Save(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every later step uses this connection: the data save, the archive save, the commit
            // and the close. That is why the module type and its archive row are committed or
            // rolled back together.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Use the returned instance from here on, not the argument. The archive is built
                // from what the data layer handed back, including its TransactionID.
                CEModuleType currModuleType = new CDAModuleType().Save(AuthUserID, ModuleType, cnnTx);

                // The record decides for itself whether it needs an archive copy. When it does
                // not, nothing is written besides the save itself.
                if (currModuleType.ShouldArchive())
                {
                    //Archive stuff
                    CEArchive archive = new CEArchive(currModuleType, currModuleType.TransactionID.ForceInt(0), saveComment);
                    // Runs on the same cnnTx as the save, so a failure here rolls back the saved
                    // module type too. The archive is saved with an empty comment, while the
                    // caller's saveComment goes into the archive record itself.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Commits only after both the save and the optional archive have succeeded.
                cnnTx.Commit();

                return currModuleType;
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
        /// Deletes this instance of the CEModuleType object from the data store.
        /// </summary>
        /// <param name="ModuleType">The instance of the CEModuleType to delete.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType)
        {
            // Passes a null connection so the delete obtains and commits its own transaction.
            Delete(AuthUserID, appSettings, ModuleType, null);
        }

        /// <summary>
        /// Delete this instance of the CEModuleType object from the data store.
        /// This overload is used to perform a deletion as part of a transaction set of operations.
        /// </summary>
        /// <param name="ModuleType">The instance of the CEModuleType to delete.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModuleType ModuleType, CConnectionTx cnnTx)
        {
            // The archive save, the archive logging and the delete all share this connection, so
            // they succeed or fail as one unit.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Archiving happens before the delete, while the module type still exists. The
                // archive takes the fixed comment "Deleted" and the record's TransactionID, with 0
                // passed as the fallback value.
                if (ModuleType.ShouldArchive())
                {
                    //Archive stuff
                    CEArchive archive = new CEArchive(ModuleType, ModuleType.TransactionID.ForceInt(0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Logs the entity with the "Deleted\" marker before the row is removed. LogEntity
                // takes no connection, so this entry is not part of the transaction.
                CLibraryUtils.LogEntity(appSettings, ModuleType, @"Deleted\");
                // Records the archive entries for this module type inside the transaction, again
                // before the data-layer delete runs.
                new CSArchive().LogArchives(AuthUserID, appSettings, ModuleType, @"Deleted\", true, cnnTx);
                // The delete runs last. If archiving or logging throws first, the module type is
                // never removed.
                new CDAModuleType().Delete(AuthUserID, ModuleType, cnnTx);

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
        /// Deletes this collection of CEModuleTypes in their entirety, including the persistence for each one of the CEModuleType objects.
        /// </summary>
        /// <param name="ModuleTypes">The collection of CEModuleTypes to remove from the data store.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModuleTypes ModuleTypes)
        {
            // Passes a null connection so the whole collection is deleted in one transaction of
            // its own.
            Delete(AuthUserID, appSettings, ModuleTypes, null);
        }
        
        /// <summary>
        /// Deletes this collection of CEModuleTypes in their entirety, including the persistence for each one of the CEModuleType objects.
        /// This overload is used to perform a deletion as part of a transaction set of operations.
        /// </summary>
        /// <param name="ModuleTypes">The collection of CEModuleTypes to remove from the data store.</param>
        /// <param name="cnnTx">A valid DbContext/EF/TX/whatever you call it in connection object to perform this save on. This version then enables you to perform other saves within the same transaction to ensure all updates occur or none occur.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModuleTypes ModuleTypes, CConnectionTx cnnTx)
        {
            // One connection covers every item in the collection, so a single failure rolls back
            // the archives and the delete for all of them.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Each module type is archived and logged one at a time, but all of them are
                // removed by a single bulk delete after the loop. With an empty collection nothing
                // is archived, and the bulk delete still receives the empty collection.
                foreach (CEModuleType ModuleType in ModuleTypes)
                {
                    if (ModuleType.ShouldArchive())
                    {
                        //Archive stuff
                        CEArchive archive = new CEArchive(ModuleType, ModuleType.TransactionID.ForceInt(0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, ModuleType, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, ModuleType, @"Deleted\", true, cnnTx);
                }
                // Runs only after every item has been archived and logged. An exception from any
                // item skips it entirely.
                new CDAModuleType().Delete(AuthUserID, ModuleTypes, cnnTx);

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
        /// <para>Executes an SQL Query against the data store returning a single instance of CEModuleType.</para> 
        /// </summary>
        /// <param name="ModuleType_ID">The ModuleType_ID in the data store for the CEModuleType to retrieve.</param>
        public virtual CEModuleType GetByPrimaryKey(int AuthUserID, int ModuleType_ID)
        {
            return new CDAModuleType().GetByPrimaryKey(AuthUserID, ModuleType_ID);
        }
        
        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a single instance of CEModuleType.</para>
        /// </summary>
        /// <param name="ModuleType_ID">The ModuleType_ID in the data store for the CEModuleType to retrieve.</param>
        /// <param name="Deep_Load">Reserved; currently not used when loading.</param>
        public virtual CEModuleType GetByPrimaryKey(int AuthUserID, int ModuleType_ID, bool Deep_Load)
        {
            // Deep_Load is ignored, so this overload returns the same result as the two-argument
            // version.
            return new CDAModuleType().GetByPrimaryKey(AuthUserID, ModuleType_ID);
        }

        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a collection of CEModuleType objects.</para>
        /// </summary>
        public virtual CEModuleTypes GetByForeignKey(int AuthUserID)
        {
            // Asks for the default listing with sort column Unknown, ascending order, and 0 for
            // both page size and page number.
            return new CDAModuleType().GetByForeignKey(AuthUserID, enColModuleType.Unknown, true, 0, 0);
        }


        /// <summary>
        /// Note the argument order: the sort arguments come before the paging arguments here, but
        /// after them in GetSearchByForeignKey.
        /// </summary>
        public virtual CEModuleTypes GetByForeignKey(int AuthUserID, enColModuleType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAModuleType().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
        }
		/// <summary>
        /// <para>Searches for all CE instances based on a foreign key and an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        /// <param name="PageSize">The number of results to return per page.</param>
        /// <param name="PageNum">The page to retrieve based on the Page size.</param>
        public virtual CEModuleTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModuleType SortColumn, bool SortAscending)
        {
            return new CDAModuleType().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// <para>Executes an SQL Query against the data store returning a collection of CEModuleType objects.</para>
        /// </summary>
        public virtual CEModuleTypes GetAll(int AuthUserID)
        {
            return new CDAModuleType().GetAll(AuthUserID);
        }

        /// <summary>
        /// <para>Searches for all CE instances based on an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        public virtual CEModuleTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAModuleType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// <para>Searches for all CE instances based on an User defined string.</para>
        /// <para>Note: The user defined string is defined in the Persistence view.</para>
        /// </summary>
        /// <param name="Keyword">A string to search for.</param>
        public virtual CEModuleTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAModuleType().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Always returns a fresh result with no checks added, so every module type passes
        /// validation here. Derived classes can override this to add rules.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEModuleType ModuleType)
        {
            var result = new CValidationResult();

            return result;
        }

		/// <summary>
        /// Generic single action perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEModuleType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAModuleType().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Generic multiple action return perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEModuleTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAModuleType().PerformActionMultiple(AuthUserID, action);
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
            return new CDAModuleType().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic multiple action return perform method for updates.
        /// </summary>
        /// <param name="appSettings">The application settings object to use for this request.</param>
        /// <param name="action">This values of the IServiceAction. The action should be the enumerated value that represents the action to perform. Copy, edit, whatever the data_sp is supposed to do given the name. The object payload should be the main object that will be returned via the service.</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAModuleType().PerformActionMultipleCustom(AuthUserID, action, null);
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
            return new CDAModuleType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
            return new CDAModuleType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
