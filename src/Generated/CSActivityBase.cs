using System.Data.Common;
using System.Web;
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Service class for Activity
    /// </summary>
    public class CSActivityBase
    {
        /// <summary>
        /// This method will save an object of type CEActivity.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="Activity">CEActivity</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity Save(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, string saveComment)
        {
            return Save(AuthUserID, appSettings, Activity, saveComment, null, false);
        }

        /// <summary>
        /// This method will save an object of type CEActivity. With a deep save option.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="Activity">CEActivity</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="deepSave">Save all dependant objects</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity Save(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, Activity, saveComment, null, deepSave);
        }

        /// <summary>
        /// This method will save an object of type CEActivity.This method submits the save
        /// to the data layer by injecting it with a database connection.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="Activity">CEActivity</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="cnnTx">Database connection with transaction</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity Save(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, Activity, saveComment, cnnTx, false);
        }

        /// <summary>
        /// This method will save an object of type CEActivity.This method submits the save
        /// to the data layer by injecting it with a database connection.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="Activity">CEActivity</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="cnnTx">Database connection with transaction</param>
        /// <param name="deepSave">Save all dependant objects</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity Save(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The passed-in transaction is replaced by whatever GetConnectionTx returns, so a null
            // argument still yields a usable connection; every path below commits or rolls back
            // and then closes it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDAActivity db = new CDAActivity();

                // The object returned by the data layer, not the argument, is what gets archived
                // and returned, so its TransactionID belongs to this save.
                CEActivity retObj = db.Save(AuthUserID, Activity, cnnTx);

                // Archiving happens on the same connection before Commit, so an archive failure
                // also rolls back the saved activity.
                if (retObj.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(retObj, CLibraryUtils.ForceInt(retObj.TransactionID), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Commit only after both the save and the archive succeeded; committing earlier
                // would leave a saved row without its archive when archiving fails.
                cnnTx.Commit();

                return retObj;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // "throw ex" resets the stack trace to this line, so the original failing frame in
                // the data layer is lost from the trace.
                throw ex;
            }
            finally
            {
                // Runs on every path, so the connection is closed even when a caller supplied its
                // own transaction.
                cnnTx.Close();
            }

        }

        /// <summary>
        /// This method will delete an object of type CEActivity
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="Activity">CEActivity</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivity Activity)
        {
            Delete(AuthUserID, appSettings, Activity, null);
        }


        /// <summary>
        /// This method will delete an object of type CEActivity. Injecting with a database connection
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="Activity">CEActivity</param>
        /// <param name="cnnTx">Database connection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Archive and log before the row is deleted, while the activity's data still
                // exists to be recorded.
                if (Activity.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(Activity, CLibraryUtils.ForceInt(Activity.TransactionID), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // "Deleted\\" is the string Deleted followed by one backslash, used as the log
                // category for removed records.
                CLibraryUtils.LogEntity(appSettings, Activity, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, Activity, "Deleted\\", true, cnnTx);

                CDAActivity db = new CDAActivity();

                // The delete is the last step in the transaction; if it fails, the archive and log
                // writes above are rolled back too.
                db.Delete(AuthUserID, Activity, cnnTx);

                cnnTx.Commit();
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
        /// This method will delete a collection of CEActivity objects
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="Activitys">CEActivity collection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivitys Activitys)
        {
            Delete(AuthUserID, appSettings, Activitys, null);
        }

        /// <summary>
        /// This method will delete a collection of CEActivity objects. Injecting with a database connection.
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="Activitys">CEActivity collection</param>
        /// <param name="cnnTx">Database connection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEActivitys Activitys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Every activity is archived and logged individually before the single bulk
                // delete; an empty collection still reaches Delete and Commit.
                foreach (CEActivity Activity in Activitys)
                {
                    if (Activity.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(Activity, CLibraryUtils.ForceInt(Activity.TransactionID), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, Activity, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, Activity, "Deleted\\", true, cnnTx);
                }

                CDAActivity db = new CDAActivity();

                // All rows go in one data-layer call under the shared transaction, so a failure
                // anywhere in the batch leaves no activity deleted.
                db.Delete(AuthUserID, Activitys, cnnTx);

                cnnTx.Commit();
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
        /// This method will return a single object of type CEActivity.
        /// </summary>
        /// <param name="Activity_ID">Key to uniquly identify an object of type CEActivity.</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID)
        {
            return new CDAActivity().GetByPrimaryKey(AuthUserID, Activity_ID);
        }


        /// <summary>
        /// This method will return a single object of type CEActivity.
        /// </summary>
        /// <param name="Activity_ID">Key to uniquly identify an object of type CEActivity.</param>
        /// <param name="Deep_Load">Flag to determine loading all foreign key objects.</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID, bool Deep_Load)
        {
            // Deep_Load does not change the lookup; this returns the same result as the overload
            // without it.
            CEActivity obj = new CDAActivity().GetByPrimaryKey(AuthUserID, Activity_ID);


            return obj;
        }

        /// <summary>
        /// This method will return a collection of CEActivity objects.
        /// </summary>
        /// <param name="User_ID">Key to uniquly identify an object of type CEActivity.</param>
        /// <param name="Search">The name</param>
        /// <param name="IsNameSearch">Integer to tell whether a Name or Code search</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch)
        {
            // User_ID is nullable and handed through unchanged; the defaults apply no particular
            // sort column, ascending order, and page size 0, which returns all rows.
            return new CDAActivity().GetByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, enColActivity.Unspecified, true, 0, 0);
        }

        /// <summary>
        /// This method will return a collection of CEActivity objects.
        /// </summary>
        /// <param name="User_ID">Key to uniquly identify an object of type CEActivity.</param>
        /// <param name="Search">The name</param>
        /// <param name="IsNameSearch">Integer to tell whether a Name or Code search</param>
        /// <param name="SortColumn">Column to sort the collection.</param>
        /// <param name="SortAscending">Flag to sort ascending or descending.</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, enColActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAActivity().GetByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// This method will return a collection of CEActivity objects. Filtered by a search keyword
        /// </summary>
        /// <param name="User_ID">Key to uniquly identify an object of type CEActivity.</param>
        /// <param name="Search">The name</param>
        /// <param name="IsNameSearch">Integer to tell whether a Name or Code search</param>
        /// <param name="Keyword">Search keyword.</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <param name="SortColumn">Column to sort the collection.</param>
        /// <param name="SortAscending">Flag to sort ascending or descending.</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetSearchByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColActivity SortColumn, bool SortAscending)
        {
            return new CDAActivity().GetSearchByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// This method will return all CEActivity objects.
        /// </summary>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetAll(int AuthUserID)
        {
            return new CDAActivity().GetAll(AuthUserID);
        }

        /// <summary>
        /// This method will return a collection of CEActivity objects. Filtered by a search keyword.
        /// </summary>
        /// <param name="Keyword">Keyword search criteria</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAActivity().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }


        /// <summary>
        /// This method will return top n matches of type CEActivity. Filtered by a search keyword.
        /// </summary>
        /// <param name="Keyword">Keyword search criteria.</param>
        /// <param name="TopNum">Number of top matches to return.</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAActivity().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Validate this object based on business rules
        /// </summary>
        /// <param name="Activity">CEActivity</param>
        /// <returns>CValidationResult</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEActivity Activity)
        {
           // A new CValidationResult is returned with nothing added, so this validation accepts
           // every activity.
           CValidationResult valRes = new CValidationResult();
           return valRes;
        }


        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a single CEActivity object.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEActivity</returns>
        public virtual CEActivity PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAActivity().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a collection of CEActivity objects.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEActivitys</returns>
        public virtual CEActivitys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAActivity().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a single CEntityBase object.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEntityBase</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // No connection is given, so the data layer chooses one; this method opens no
            // transaction and commits nothing.
            return new CDAActivity().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a collection of CEntityBase objects.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEntityArrayReturn (CEntityBase collection)</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAActivity().PerformActionMultipleCustom(AuthUserID, action, null);
        }


        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a single CEntityBase object.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <param name="cnnTx">The database connection to use.</param>
        /// <returns>CEntityBase</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller keeps ownership of cnnTx: it is passed through without Commit, Rollback
            // or Close.
            return new CDAActivity().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a collection of CEntityBase objects.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <param name="cnnTx">The database connection to use.</param>
        /// <returns>CEntityArrayReturn (CEntityBase collection)</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAActivity().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
