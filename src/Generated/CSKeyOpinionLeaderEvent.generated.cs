/*
 * Service methods for records keyed by a KeyOpinionLeader_ID and Event_ID pair, each of which
 * delegates to a new CDAKeyOpinionLeaderEvent. The writing paths, Save and the two Delete forms,
 * wrap the data-layer work and CSArchive calls in one CConnectionTx. That transaction is committed
 * on success, rolled back and rethrown on failure, and always closed. The overloads without a
 * transaction or deepSave pass null and false to the full one. Lookup, search and PerformAction
 * methods hand their arguments to the data layer unchanged.
 */
using System;
using Welravia.Web.Utils;
using Welravia.Library;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Data.DataAccess;
using Base.Business.Entities;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Stateless between calls: there are no fields, each method creates the data-access or archive
    /// object it needs, and every method is virtual.
    /// </summary>
    public class CSKeyOpinionLeaderEventBase
    {
        /// <summary>
        /// Uses a null cnnTx and false for deepSave.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent,
            String saveComment)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderEvent, saveComment, null, false);
        }

        public virtual CEKeyOpinionLeaderEvent Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent,
            String saveComment,
            bool deepSave)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderEvent, saveComment, null, deepSave);
        }

        /// <summary>
        /// Accepts an existing CConnectionTx so the save can join the caller's work; deepSave is
        /// false.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent,
            String saveComment,
            CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderEvent, saveComment, cnnTx, false);
        }

        /// <summary>
        /// The data-layer result overwrites the parameter before the archive check, so the archive
        /// record reflects the saved entity and its TransactionID. Because the archive save shares
        /// cnnTx, an exception there rolls back the entity save too.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent,
            String saveComment,
            CConnectionTx cnnTx,
            bool deepSave)
        {
            // The returned transaction is committed and closed by this method even when the caller
            // supplied it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                KeyOpinionLeaderEvent = new CDAKeyOpinionLeaderEvent().Save(AuthUserID,
                    KeyOpinionLeaderEvent,
                    cnnTx);

                if (KeyOpinionLeaderEvent.ShouldArchive())
                {
                    // The caller's saveComment becomes the archive comment; TransactionID goes
                    // through ForceInt(0).
                    var archiveList = new CEArchive(KeyOpinionLeaderEvent, KeyOpinionLeaderEvent.TransactionID.ForceInt(0), saveComment);
                    archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                }

                cnnTx.Commit();
                return KeyOpinionLeaderEvent;
            }
            catch (Exception ex)
            {
                // The catch covers both the save and the archive step; Rollback runs before the
                // exception leaves, and the finally block closes cnnTx after either Commit or
                // Rollback.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderEvent, null);
        }

        /// <summary>
        /// Order is archive, log, then delete, with one Commit at the end.
        /// </summary>
        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent,
            CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                if (KeyOpinionLeaderEvent.ShouldArchive())
                {
                    var archiveList = new CEArchive(KeyOpinionLeaderEvent, KeyOpinionLeaderEvent.TransactionID.ForceInt(0), "Deleted");
                    archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                }

                // Unlike LogArchives and the data-layer Delete, LogEntity receives no cnnTx. The
                // "Deleted\\" literal is Deleted plus a single backslash.
                CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderEvent, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderEvent, "Deleted\\", true, cnnTx);

                // Deleting last means a throw from archiving or logging stops before the row is
                // touched, and Rollback removes the archive save.
                new CDAKeyOpinionLeaderEvent().Delete(AuthUserID, KeyOpinionLeaderEvent, cnnTx);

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

        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvents KeyOpinionLeaderEvents)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderEvents, null);
        }

        /// <summary>
        /// Every item is archived and logged first, then the data layer deletes the collection in
        /// one call on the same cnnTx. An error on any item rolls back the archive saves of earlier
        /// items. An empty collection skips the loop, yet the data-layer Delete and Commit still
        /// run.
        /// </summary>
        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderEvents KeyOpinionLeaderEvents,
            CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent in KeyOpinionLeaderEvents)
                {
                    if (KeyOpinionLeaderEvent.ShouldArchive())
                    {
                        var archiveList = new CEArchive(KeyOpinionLeaderEvent, KeyOpinionLeaderEvent.TransactionID.ForceInt(0), "Deleted");
                        archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderEvent, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderEvent, "Deleted\\", true, cnnTx);
                }

                new CDAKeyOpinionLeaderEvent().Delete(AuthUserID, KeyOpinionLeaderEvents, cnnTx);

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
        /// Uses both key parts. The no-match result is whatever the data layer's GetByPrimaryKey
        /// returns.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent GetByPrimaryKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Event_ID)
        {
            return new CDAKeyOpinionLeaderEvent().GetByPrimaryKey(AuthUserID,
                KeyOpinionLeader_ID,
                Event_ID);
        }

        /// <summary>
        /// Passes the same two keys on as the three-argument form.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent GetByPrimaryKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Event_ID,
            bool Deep_Load)
        {
            return new CDAKeyOpinionLeaderEvent().GetByPrimaryKey(AuthUserID,
                KeyOpinionLeader_ID,
                Event_ID);
        }

        /// <summary>
        /// Supplies enColKeyOpinionLeaderEvent.None, ascending true, and 0 for PageSize and
        /// PageNum.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvents GetByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Event_ID,
            String Search)
        {
            return new CDAKeyOpinionLeaderEvent().GetByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Event_ID,
                Search,
                enColKeyOpinionLeaderEvent.None,
                true,
                0,
                0);
        }

        public virtual CEKeyOpinionLeaderEvents GetByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Event_ID,
            String Search,
            enColKeyOpinionLeaderEvent SortColumn,
            Boolean SortAscending,
            Int32 PageSize,
            Int32 PageNum)
        {
            return new CDAKeyOpinionLeaderEvent().GetByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Event_ID,
                Search,
                SortColumn,
                SortAscending,
                PageSize,
                PageNum);
        }

        /// <summary>
        /// Here PageSize and PageNum precede SortColumn and SortAscending, the reverse of
        /// GetByForeignKey. Swapping the two string arguments Search and Keyword would still
        /// compile.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvents GetSearchByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Event_ID,
            String Search,
            String Keyword,
            Int32 PageSize,
            Int32 PageNum,
            enColKeyOpinionLeaderEvent SortColumn,
            Boolean SortAscending)
        {
            return new CDAKeyOpinionLeaderEvent().GetSearchByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Event_ID,
                Search,
                Keyword,
                PageSize,
                PageNum,
                SortColumn,
                SortAscending);
        }

        public virtual CEKeyOpinionLeaderEvents GetAll(int AuthUserID)
        {
            return new CDAKeyOpinionLeaderEvent().GetAll(AuthUserID);
        }

        public virtual CEKeyOpinionLeaderEvents GetSearch(int AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
        {
            return new CDAKeyOpinionLeaderEvent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEKeyOpinionLeaderEvents GetSearchTop(int AuthUserID, String Keyword, int TopNum)
        {
            return new CDAKeyOpinionLeaderEvent().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, CEKeyOpinionLeaderEvent KeyOpinionLeaderEvent)
        {
            return new CValidationResult();
        }


        /// <summary>
        /// No transaction is opened for these action calls at this level.
        /// </summary>
        public virtual CEKeyOpinionLeaderEvent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderEvent().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEKeyOpinionLeaderEvents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderEvent().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Connection handling is left to the data layer by passing null; the overloads that
            // take cnnTx pass it through instead.
            return new CDAKeyOpinionLeaderEvent().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderEvent().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAKeyOpinionLeaderEvent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAKeyOpinionLeaderEvent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
