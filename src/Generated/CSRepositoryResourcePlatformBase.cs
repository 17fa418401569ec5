using System;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Base.Business.Entities;
using System.Transactions;
using Welravia.Web.Utils;
using Welravia.Library.Entities;


namespace Base.Business.Service.Generated
{
    /// <summary>
    ///  The business services layer
    /// </summary>
    public class CSRepositoryResourcePlatformBase
    {
        #region Methods

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryResourcePlatform">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform, string saveComment)
        {
            // With a null transaction and deepSave false, the full overload opens and finishes its
            // own transaction.
            return Save(AuthUserID, appSettings, RepositoryResourcePlatform, saveComment, null, false);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryResourcePlatform">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="deepSave">Save all children (in dependancy order as well)</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, RepositoryResourcePlatform, saveComment, null, deepSave);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryResourcePlatform">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, RepositoryResourcePlatform, saveComment, cnnTx, false);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryResourcePlatform">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <param name="deepSave">Save all children (in dependancy order as well)</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryResourcePlatform Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every write below uses the cnnTx returned here, so the entity save and its archive
            // record commit or roll back as one unit. The overloads without a transaction pass
            // null into this call. When a caller passes its own cnnTx, this method still commits
            // and closes it, so the caller cannot add more work to that transaction afterwards.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
                // The data save runs first because the archive below is built from the returned
                // entity and its TransactionID, not from the object passed in.
                CERepositoryResourcePlatform ret = da.Save(AuthUserID, RepositoryResourcePlatform, cnnTx);

                if (ret.ShouldArchive())
                {
                    // The TransactionID goes through ForceInt with 0 as the fallback value, so the
                    // archive record always gets an int. The caller's saveComment is stored with
                    // the archive.
                    CEArchive item = new CEArchive(ret, Welravia.Library.Utils.CLibraryUtils.ForceInt(ret.TransactionID, 0), saveComment);
                    // The archive save uses the same cnnTx, so a failure here also undoes the
                    // entity save when the catch block rolls back.
                    item = new CSArchive().Save(AuthUserID, item, "", cnnTx);
                }

                // Commit happens only after both the entity and its archive are written. Moving it
                // earlier would let an entity persist without its archive.
                cnnTx.Commit();

                return ret;
            }
            catch (Exception err)
            {
                // This rolls back the entity write and any archive written in the same
                // transaction.
                cnnTx.Rollback();

                throw err;
            }
            finally
            {
                // Close runs on success and on failure, including for a cnnTx the caller supplied.
                cnnTx.Close();
            }
        }


        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryResourcePlatform">The object being deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform)
        {
            Delete(AuthUserID, appSettings, RepositoryResourcePlatform, null);
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryResourcePlatform">The object being deleted</param>
        /// <param name="cnnTx">The connection transaction</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatform RepositoryResourcePlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // The archive and logs are written before the delete, while the record still holds
                // its current values. If the delete then fails, the rollback also removes the
                // archive row.
                if (RepositoryResourcePlatform.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(RepositoryResourcePlatform, Welravia.Library.Utils.CLibraryUtils.ForceInt(RepositoryResourcePlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // LogEntity is not given cnnTx, so its output is not part of the transaction that
                // the catch block rolls back.
                Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, RepositoryResourcePlatform, "Deleted\\");
                // LogArchives receives cnnTx and runs inside the same transaction as the delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourcePlatform, "Deleted\\", true, cnnTx);

                CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
                // The row is removed only after it has been archived and logged.
                da.Delete(AuthUserID, RepositoryResourcePlatform, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception err)
            {
                cnnTx.Rollback();

                throw err;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryResourcePlatforms">The list of objects being deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatforms RepositoryResourcePlatforms)
        {
            Delete(AuthUserID, appSettings, RepositoryResourcePlatforms, null);
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryResourcePlatforms">The list of objects being deleted</param>
        /// <param name="cnnTx">The connection transaction</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourcePlatforms RepositoryResourcePlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Each item is archived and logged on its own, but all of them are deleted in a
                // single call afterwards. With an empty collection nothing is archived or logged,
                // and the delete and commit still run.
                foreach (CERepositoryResourcePlatform RepositoryResourcePlatform in RepositoryResourcePlatforms)
                {

                    if (RepositoryResourcePlatform.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(RepositoryResourcePlatform, Welravia.Library.Utils.CLibraryUtils.ForceInt(RepositoryResourcePlatform.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, RepositoryResourcePlatform, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourcePlatform, "Deleted\\", true, cnnTx);
                }                

                CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
                // The whole collection is deleted in one call inside the shared transaction, so
                // one failing row rolls back every archive and delete in the batch.
                da.Delete(AuthUserID, RepositoryResourcePlatforms, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception err)
            {
                cnnTx.Rollback();

                throw err;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Platform_ID">The Platform_ID of the object to retrieve</param>
        /// <param name="Resource_ID">The Resource_ID of the object to retrieve</param>
        /// <returns>The entity</returns>
        public virtual CERepositoryResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // Keys are passed Resource_ID first, then Platform_ID, matching the signature order
            // rather than the order of the param tags above.
            CERepositoryResourcePlatform ret = da.GetByPrimaryKey(AuthUserID, Resource_ID, Platform_ID);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Platform_ID">The Platform_ID of the object to retrieve</param>
        /// <param name="Resource_ID">The Resource_ID of the object to retrieve</param>
        /// <param name="Deep_Load">Whether or not to not load the complete object graph.  Child object properties may be null depending on this setting.</param>
        /// <returns>The entity</returns>
        public virtual CERepositoryResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID, bool Deep_Load)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // Deep_Load is not passed on, so this returns the same result as the overload without
            // it.
            CERepositoryResourcePlatform ret = da.GetByPrimaryKey(AuthUserID, Resource_ID, Platform_ID);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Resource_ID">The Resource_ID of the object to retrieve.</param>
        /// <param name="Platform_ID">The Platform_ID of the object to retrieve.</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // The defaults are the enum's default sort column, ascending order, PageSize 0
            // (unlimited) and PageNum 0, so every matching row is returned.
            CERepositoryResourcePlatforms ret = da.GetByForeignKey(AuthUserID, Resource_ID, Platform_ID, default(enColRepositoryResourcePlatform), true, 0, 0);

            return ret;
        }


        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Resource_ID">The Resource_ID of the object to retrieve.</param>
        /// <param name="Platform_ID">The Platform_ID of the object to retrieve.</param>
        /// <param name="SortColumn">Column used for sorting</param>
        /// <param name="SortAscending">Whether to sort in ascending order</param>
        /// <param name="PageSize">The number of records to retrieve (0 = unlimited)</param>
        /// <param name="PageNum">The page number (0-indexed offset from first item).</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, enColRepositoryResourcePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            CERepositoryResourcePlatforms ret = da.GetByForeignKey(AuthUserID, Resource_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);

            return ret;
        }
        /// <summary>
        /// Retrieve Collection of entities specifying keyword search text.
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Resource_ID">The Resource_ID of the object to retrieve.</param>
        /// <param name="Platform_ID">The Platform_ID of the object to retrieve.</param>
        /// <param name="Keyword">The keyword search text</param>
        /// <param name="PageSize">The number of records to retrieve (0 = unlimited)</param>
        /// <param name="PageNum">The page number (0-indexed offset from first item).</param>
        /// <param name="SortColumn">Column used for sorting</param>
        /// <param name="SortAscending">Whether to sort in ascending order</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourcePlatform SortColumn, bool SortAscending)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // The argument order here is PageSize and PageNum before SortColumn and SortAscending,
            // the reverse of GetByForeignKey, so callers must not copy argument lists between the
            // two.
            CERepositoryResourcePlatforms ret = da.GetSearchByForeignKey(AuthUserID, Resource_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetAll(int AuthUserID)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();

            CERepositoryResourcePlatforms ret = da.GetAll(AuthUserID);

            return ret;
        }

        /// <summary>
        /// Retrieve Collection of entities specifying Keyword And PageNum And PageSize parameters
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Keyword">The keyword search text</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();

            // A PageSize of 0 means unlimited, per the paging parameters of the other search
            // methods.
            CERepositoryResourcePlatforms ret = da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);

            return ret;
        }

        /// <summary>
        /// Retrieve Collection of entities specifying top N of records
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Keyword">The keyword search text</param>
        /// <param name="TopNum">Top N of records</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryResourcePlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();

            // At most TopNum records are returned.
            CERepositoryResourcePlatforms ret = da.GetSearchTop(AuthUserID, Keyword, TopNum);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="RepositoryResourcePlatform">The object being validated</param>
        /// <returns>Result which represents if the data is valid for saving or not.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourcePlatform RepositoryResourcePlatform)
        {
            // default is valid..override it in your own Validate Function
            CValidationResult ret = new CValidationResult();

            // Nothing is checked here. Save never calls Validate, so callers that need validation
            // must call it themselves before saving.
            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>A single RepositoryResourcePlatform entity</returns>
        public virtual CERepositoryResourcePlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // No transaction is passed, so the action runs outside any cnnTx.
            CERepositoryResourcePlatform ret = da.PerformActionSingle(AuthUserID, action);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>An array of RepositoryResourcePlatform entity</returns>
        public virtual CERepositoryResourcePlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            CERepositoryResourcePlatforms ret = da.PerformActionMultiple(AuthUserID, action);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>A single Ie entity</returns>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // A null cnnTx is passed, so the action does not join any caller's transaction.
            Welravia.Library.Entities.CEntityBase ret = da.PerformActionSingleCustom(AuthUserID, action, null);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>An array of Ie entity</returns>
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            Welravia.Library.Entities.CEntityArrayReturn ret = da.PerformActionMultipleCustom(AuthUserID, action, null);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <returns>A single Ie entity</returns>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // The caller's cnnTx is passed through without a commit or close, so the caller keeps
            // ownership and must finish it.
            Welravia.Library.Entities.CEntityBase ret = da.PerformActionSingleCustom(AuthUserID, action, cnnTx);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <returns>An array of Ie entity</returns>
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            CDARepositoryResourcePlatform da = new CDARepositoryResourcePlatform();
            // As with the single-entity version, the caller remains responsible for committing and
            // closing cnnTx.
            Welravia.Library.Entities.CEntityArrayReturn ret = da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);

            return ret;
        }
        #endregion Methods
    }
}
