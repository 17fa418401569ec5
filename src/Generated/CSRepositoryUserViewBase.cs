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
    public class CSRepositoryUserViewBase
    {
        #region Methods

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryUserView">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryUserView Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView, string saveComment)
        {
            // With a null transaction and deepSave false, the full overload opens and finishes its
            // own transaction.
            return Save(AuthUserID, appSettings, RepositoryUserView, saveComment, null, false);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryUserView">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="deepSave">Save all children (in dependancy order as well)</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryUserView Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, RepositoryUserView, saveComment, null, deepSave);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryUserView">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryUserView Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, RepositoryUserView, saveComment, cnnTx, false);
        }

        /// <param name="AuthUserID">The authenticated user's ID</param>
        /// <param name="appSettings">The application server configuration settings</param>
        /// <param name="RepositoryUserView">The object being saved</param>
        /// <param name="saveComment">The comment explaining saving</param>
        /// <param name="cnnTx">The connection transaction</param>
        /// <param name="deepSave">Save all children (in dependancy order as well)</param>
        /// <returns>The saved entity</returns>
        public virtual CERepositoryUserView Save(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every write below uses the cnnTx returned here, so the view save and its archive
            // record commit or roll back together. The overloads without a transaction pass null
            // into this call. A cnnTx supplied by the caller is still committed and closed here.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDARepositoryUserView da = new CDARepositoryUserView();
                // The data save runs first because the archive below uses the returned entity and
                // its TransactionID.
                CERepositoryUserView ret = da.Save(AuthUserID, RepositoryUserView, cnnTx);

                if (ret.ShouldArchive())
                {
                    // The TransactionID goes through ForceInt with 0 as the fallback value. The
                    // caller's saveComment is stored with the archive.
                    CEArchive item = new CEArchive(ret, Welravia.Library.Utils.CLibraryUtils.ForceInt(ret.TransactionID, 0), saveComment);
                    // The archive save shares cnnTx, so a failure here also undoes the view save
                    // on rollback.
                    item = new CSArchive().Save(AuthUserID, item, "", cnnTx);
                }

                // Commit happens only after both the view and its archive are written.
                cnnTx.Commit();

                return ret;
            }
            catch (Exception err)
            {
                // This rolls back the view write together with any archive already written.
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
        /// <param name="RepositoryUserView">The object being deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView)
        {
            Delete(AuthUserID, appSettings, RepositoryUserView, null);
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryUserView">The object being deleted</param>
        /// <param name="cnnTx">The connection transaction</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserView RepositoryUserView, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // The archive and logs are written before the delete, while the record still holds
                // its current values. A failed delete also rolls back the archive row.
                if (RepositoryUserView.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(RepositoryUserView, Welravia.Library.Utils.CLibraryUtils.ForceInt(RepositoryUserView.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // LogEntity is not given cnnTx, so its output is not part of the transaction that
                // the catch block rolls back.
                Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, RepositoryUserView, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryUserView, "Deleted\\", true, cnnTx);

                CDARepositoryUserView da = new CDARepositoryUserView();
                // The row is removed only after it has been archived and logged.
                da.Delete(AuthUserID, RepositoryUserView, cnnTx);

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
        /// <param name="RepositoryUserViews">The list of objects being deleted</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViews RepositoryUserViews)
        {
            Delete(AuthUserID, appSettings, RepositoryUserViews, null);
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="RepositoryUserViews">The list of objects being deleted</param>
        /// <param name="cnnTx">The connection transaction</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryUserViews RepositoryUserViews, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Each view is archived and logged on its own, then all of them are deleted in one
                // call. With an empty collection nothing is archived or logged, and the delete and
                // commit still run.
                foreach (CERepositoryUserView RepositoryUserView in RepositoryUserViews)
                {

                    if (RepositoryUserView.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(RepositoryUserView, Welravia.Library.Utils.CLibraryUtils.ForceInt(RepositoryUserView.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, RepositoryUserView, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryUserView, "Deleted\\", true, cnnTx);
                }                

                CDARepositoryUserView da = new CDARepositoryUserView();
                // A single delete call inside the shared transaction means one failing row rolls
                // back the whole batch, archives included.
                da.Delete(AuthUserID, RepositoryUserViews, cnnTx);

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
        /// <param name="View_ID">The View_ID of the object to retrieve</param>
        /// <returns>The entity</returns>
        public virtual CERepositoryUserView GetByPrimaryKey(int AuthUserID, int View_ID)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            CERepositoryUserView ret = da.GetByPrimaryKey(AuthUserID, View_ID);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="View_ID">The View_ID of the object to retrieve</param>
        /// <param name="Deep_Load">Whether or not to not load the complete object graph.  Child object properties may be null depending on this setting.</param>
        /// <returns>The entity</returns>
        public virtual CERepositoryUserView GetByPrimaryKey(int AuthUserID, int View_ID, bool Deep_Load)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            // Deep_Load is not passed on, so this returns the same result as the overload without
            // it.
            CERepositoryUserView ret = da.GetByPrimaryKey(AuthUserID, View_ID);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="User_ID">The User_ID of the object to retrieve.</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetByForeignKey(int AuthUserID, int User_ID)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            // The defaults are the enum's default sort column, ascending order, PageSize 0
            // (unlimited) and PageNum 0, so every view for User_ID is returned.
            CERepositoryUserViews ret = da.GetByForeignKey(AuthUserID, User_ID, default(enColRepositoryUserView), true, 0, 0);

            return ret;
        }


        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="User_ID">The User_ID of the object to retrieve.</param>
        /// <param name="SortColumn">Column used for sorting</param>
        /// <param name="SortAscending">Whether to sort in ascending order</param>
        /// <param name="PageSize">The number of records to retrieve (0 = unlimited)</param>
        /// <param name="PageNum">The page number (0-indexed offset from first item).</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetByForeignKey(int AuthUserID, int User_ID, enColRepositoryUserView SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            CERepositoryUserViews ret = da.GetByForeignKey(AuthUserID, User_ID, SortColumn, SortAscending, PageSize, PageNum);

            return ret;
        }
        /// <summary>
        /// Retrieve Collection of entities specifying keyword search text.
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="User_ID">The User_ID of the object to retrieve.</param>
        /// <param name="Keyword">The keyword search text</param>
        /// <param name="PageSize">The number of records to retrieve (0 = unlimited)</param>
        /// <param name="PageNum">The page number (0-indexed offset from first item).</param>
        /// <param name="SortColumn">Column used for sorting</param>
        /// <param name="SortAscending">Whether to sort in ascending order</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColRepositoryUserView SortColumn, bool SortAscending)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            // PageSize and PageNum come before SortColumn and SortAscending here, the reverse of
            // GetByForeignKey.
            CERepositoryUserViews ret = da.GetSearchByForeignKey(AuthUserID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetAll(int AuthUserID)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();

            CERepositoryUserViews ret = da.GetAll(AuthUserID);

            return ret;
        }

        /// <summary>
        /// Retrieve Collection of entities specifying Keyword And PageNum And PageSize parameters
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Keyword">The keyword search text</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();

            CERepositoryUserViews ret = da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);

            return ret;
        }

        /// <summary>
        /// Retrieve Collection of entities specifying top N of records
        /// </summary>
        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="Keyword">The keyword search text</param>
        /// <param name="TopNum">Top N of records</param>
        /// <returns>The collection of entities</returns>
        public virtual CERepositoryUserViews GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();

            // At most TopNum records are returned.
            CERepositoryUserViews ret = da.GetSearchTop(AuthUserID, Keyword, TopNum);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="RepositoryUserView">The object being validated</param>
        /// <returns>Result which represents if the data is valid for saving or not.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CERepositoryUserView RepositoryUserView)
        {
            // default is valid..override it in your own Validate Function
            CValidationResult ret = new CValidationResult();

            // Nothing is checked here. Save never calls Validate, so callers must call it
            // themselves before saving.
            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>A single RepositoryUserView entity</returns>
        public virtual CERepositoryUserView PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            // No transaction is passed, so the action runs outside any cnnTx.
            CERepositoryUserView ret = da.PerformActionSingle(AuthUserID, action);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>An array of RepositoryUserView entity</returns>
        public virtual CERepositoryUserViews PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
            CERepositoryUserViews ret = da.PerformActionMultiple(AuthUserID, action);

            return ret;
        }

        /// <param name="AuthUserID">The authenticated user's ID </param>
        /// <param name="appSettings">The application server configuration settings </param>
        /// <param name="action">The action and parameters being performed</param>
        /// <returns>A single Ie entity</returns>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARepositoryUserView da = new CDARepositoryUserView();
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
            CDARepositoryUserView da = new CDARepositoryUserView();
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
            CDARepositoryUserView da = new CDARepositoryUserView();
            // The caller's cnnTx is passed through without a commit or close, so the caller must
            // finish it.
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
            CDARepositoryUserView da = new CDARepositoryUserView();
            Welravia.Library.Entities.CEntityArrayReturn ret = da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);

            return ret;
        }
        #endregion Methods
    }
}
