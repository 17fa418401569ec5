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
    /// Service class for EventPlatform
    /// </summary>
    public class CSEventPlatformBase
    {
        /// <summary>
        /// This method will save an object of type CEEventPlatform.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform, string saveComment)
        {
            return Save(AuthUserID, appSettings, EventPlatform, saveComment, null, false);
        }

        /// <summary>
        /// This method will save an object of type CEEventPlatform. With a deep save option.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="deepSave">Save all dependant objects</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, EventPlatform, saveComment, null, deepSave);
        }

        /// <summary>
        /// This method will save an object of type CEEventPlatform.This method submits the save
        /// to the data layer by injecting it with a database connection.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="cnnTx">Database connection with transaction</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, EventPlatform, saveComment, cnnTx, false);
        }

        /// <summary>
        /// This method will save an object of type CEEventPlatform.This method submits the save
        /// to the data layer by injecting it with a database connection.
        /// </summary>
        /// <param name="appSettings">App Settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <param name="saveComment">Comment for saving action</param>
        /// <param name="cnnTx">Database connection with transaction</param>
        /// <param name="deepSave">Save all dependant objects</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The passed-in transaction is replaced by whatever GetConnectionTx returns, so a null
            // argument still yields a usable connection; every path below commits or rolls back
            // and then closes this object.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CDAEventPlatform db = new CDAEventPlatform();

                // The saved object returned by the data layer, not the argument, is what gets
                // archived and returned, so its TransactionID reflects this save.
                CEEventPlatform retObj = db.Save(AuthUserID, EventPlatform, cnnTx);

                // Archiving runs on the same connection before Commit, so a failure here rolls
                // back the save as well and no record is left without its archive.
                if (retObj.ShouldArchive())
                {
                    // ForceInt turns the TransactionID into an int for the archive entry; the save
                    // comment passed in by the caller becomes the archive comment.
                    CEArchive archive = new CEArchive(retObj, CLibraryUtils.ForceInt(retObj.TransactionID), saveComment);
                    // An empty string is passed as the comment for the archive record itself,
                    // distinct from the saveComment stored inside it.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Commit only after both the save and the archive succeeded; moving it above the
                // archive step would let a saved record exist without its archive.
                cnnTx.Commit();

                return retObj;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // "throw ex" rethrows the same exception object but resets its stack trace to this
                // line, so the trace shows this method rather than the data layer frame that
                // failed.
                throw ex;
            }
            finally
            {
                // Close runs on success and failure alike, so the connection is never reused after
                // this method returns, including one supplied by the caller.
                cnnTx.Close();
            }

        }

        /// <summary>
        /// This method will delete an object of type CEEventPlatform
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform)
        {
            Delete(AuthUserID, appSettings, EventPlatform, null);
        }


        /// <summary>
        /// This method will delete an object of type CEEventPlatform. Injecting with a database connection
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <param name="cnnTx">Database connection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEventPlatform EventPlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Archive and log the object before deleting it, while its data is still present;
                // once the row is removed there is nothing left to record.
                if (EventPlatform.ShouldArchive())
                {
                    // The archive comment is fixed to "Deleted" here, unlike Save where the caller
                    // supplies it.
                    CEArchive archive = new CEArchive(EventPlatform, CLibraryUtils.ForceInt(EventPlatform.TransactionID), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // The trailing backslash in "Deleted\\" is a single backslash in the resulting
                // string, passed as the log category for deletions.
                CLibraryUtils.LogEntity(appSettings, EventPlatform, "Deleted\\");
                // Archive logging shares the transaction, so a rollback after a failed delete also
                // undoes these archive writes.
                new CSArchive().LogArchives(AuthUserID, appSettings, EventPlatform, "Deleted\\", true, cnnTx);

                CDAEventPlatform db = new CDAEventPlatform();

                // The delete runs last inside the transaction; if it throws, the archive entries
                // written above are rolled back with it.
                db.Delete(AuthUserID, EventPlatform, cnnTx);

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
        /// This method will delete a collection of CEEventPlatform objects
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="EventPlatforms">CEEventPlatform collection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEventPlatforms EventPlatforms)
        {
            Delete(AuthUserID, appSettings, EventPlatforms, null);
        }

        /// <summary>
        /// This method will delete a collection of CEEventPlatform objects. Injecting with a database connection.
        /// </summary>
        /// <param name="appSettings">The application settings</param>
        /// <param name="EventPlatforms">CEEventPlatform collection</param>
        /// <param name="cnnTx">Database connection</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEventPlatforms EventPlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Each item is archived and logged one by one, but all rows are deleted in a
                // single data-layer call below; an empty collection archives nothing and still
                // calls Delete and Commit.
                foreach (CEEventPlatform EventPlatform in EventPlatforms)
                {
                    if (EventPlatform.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(EventPlatform, CLibraryUtils.ForceInt(EventPlatform.TransactionID), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, EventPlatform, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EventPlatform, "Deleted\\", true, cnnTx);
                }

                CDAEventPlatform db = new CDAEventPlatform();

                // One failure in any item, in archiving or in deletion, rolls back the whole
                // batch, so a partial delete is never committed.
                db.Delete(AuthUserID, EventPlatforms, cnnTx);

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
        /// This method will return a single object of type CEEventPlatform.
        /// </summary>
        /// <param name="Event_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Platform_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform GetByPrimaryKey(int AuthUserID, int Event_ID, int Platform_ID)
        {
            return new CDAEventPlatform().GetByPrimaryKey(AuthUserID, Event_ID, Platform_ID);
        }


        /// <summary>
        /// This method will return a single object of type CEEventPlatform.
        /// </summary>
        /// <param name="Event_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Platform_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Deep_Load">Flag to determine loading all foreign key objects.</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform GetByPrimaryKey(int AuthUserID, int Event_ID, int Platform_ID, bool Deep_Load)
        {
            // Deep_Load is accepted but the lookup is the same as the two-key overload; the
            // returned object comes straight from the data layer.
            CEEventPlatform obj = new CDAEventPlatform().GetByPrimaryKey(AuthUserID, Event_ID, Platform_ID);


            return obj;
        }

        /// <summary>
        /// This method will return a collection of CEEventPlatform objects.
        /// </summary>
        /// <param name="Event_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Platform_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetByForeignKey(int AuthUserID, int Event_ID, int Platform_ID)
        {
            // Defaults mean no particular sort column, ascending, and a page size of 0, which per
            // the parameter docs returns all rows.
            return new CDAEventPlatform().GetByForeignKey(AuthUserID, Event_ID, Platform_ID, enColEventPlatform.Unspecified, true, 0, 0);
        }

        /// <summary>
        /// This method will return a collection of CEEventPlatform objects.
        /// </summary>
        /// <param name="Event_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Platform_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="SortColumn">Column to sort the collection.</param>
        /// <param name="SortAscending">Flag to sort ascending or descending.</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetByForeignKey(int AuthUserID, int Event_ID, int Platform_ID, enColEventPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAEventPlatform().GetByForeignKey(AuthUserID, Event_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// This method will return a collection of CEEventPlatform objects. Filtered by a search keyword
        /// </summary>
        /// <param name="Event_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Platform_ID">Key to uniquly identify an object of type CEEventPlatform.</param>
        /// <param name="Keyword">Search keyword.</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <param name="SortColumn">Column to sort the collection.</param>
        /// <param name="SortAscending">Flag to sort ascending or descending.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetSearchByForeignKey(int AuthUserID, int Event_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColEventPlatform SortColumn, bool SortAscending)
        {
            return new CDAEventPlatform().GetSearchByForeignKey(AuthUserID, Event_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// This method will return all CEEventPlatform objects.
        /// </summary>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetAll(int AuthUserID)
        {
            return new CDAEventPlatform().GetAll(AuthUserID);
        }

        /// <summary>
        /// This method will return a collection of CEEventPlatform objects. Filtered by a search keyword.
        /// </summary>
        /// <param name="Keyword">Keyword search criteria</param>
        /// <param name="PageSize">The number of records to return. 0 returns all.</param>
        /// <param name="PageNum">The zero based page number. Used for "paging" records.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAEventPlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }


        /// <summary>
        /// This method will return top n matches of type CEEventPlatform. Filtered by a search keyword.
        /// </summary>
        /// <param name="Keyword">Keyword search criteria.</param>
        /// <param name="TopNum">Number of top matches to return.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAEventPlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Validate this object based on business rules
        /// </summary>
        /// <param name="EventPlatform">CEEventPlatform</param>
        /// <returns>CValidationResult</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEEventPlatform EventPlatform)
        {
           // A new CValidationResult is returned with nothing added, so validation never reports a
           // problem for this type.
           CValidationResult valRes = new CValidationResult();
           return valRes;
        }


        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a single CEEventPlatform object.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEEventPlatform</returns>
        public virtual CEEventPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEventPlatform().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a collection of CEEventPlatform objects.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEEventPlatforms</returns>
        public virtual CEEventPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEventPlatform().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a single CEntityBase object.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEntityBase</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passing null for the connection leaves the data layer to decide which connection to
            // use; no transaction is opened or committed at this level.
            return new CDAEventPlatform().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method will make a call to DAO PerfromAction method and return a collection of CEntityBase objects.
        /// </summary>
        /// <param name="appSettings">The app settings</param>
        /// <param name="action">The IServiceAction to perform.</param>
        /// <returns>CEntityArrayReturn (CEntityBase collection)</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEventPlatform().PerformActionMultipleCustom(AuthUserID, action, null);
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
            // The caller's connection is handed on unchanged; unlike Save and Delete, nothing here
            // commits, rolls back or closes it.
            return new CDAEventPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
            return new CDAEventPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
