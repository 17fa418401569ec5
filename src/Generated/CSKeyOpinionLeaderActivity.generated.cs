/*
 * Service methods for records keyed by a KeyOpinionLeader_ID and Activity_ID pair, each of which
 * creates a new CDAKeyOpinionLeaderActivity and forwards to it. Save and both Delete forms get a
 * CConnectionTx from CConnectionTx.GetConnectionTx and make their data-access and CSArchive calls
 * on it. They commit on success, roll back and rethrow on any exception, and close the transaction
 * in a finally block. The short overloads fill in null for the transaction and false for deepSave
 * and funnel into the full overload, so overriding the full one changes them all. Reads and
 * PerformAction calls go straight to the data layer without transaction handling here.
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
    /// Has no fields: each call builds its own CDAKeyOpinionLeaderActivity or CSArchive, so
    /// instances keep no state between calls, and every method is virtual so a subclass can replace
    /// it.
    /// </summary>
    public class CSKeyOpinionLeaderActivityBase
    {
        /// <summary>
        /// Runs in a transaction obtained from a null cnnTx, with deepSave false.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity,
            String saveComment)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderActivity, saveComment, null, false);
        }

        public virtual CEKeyOpinionLeaderActivity Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity,
            String saveComment,
            bool deepSave)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderActivity, saveComment, null, deepSave);
        }

        /// <summary>
        /// Lets a caller put the save into its own CConnectionTx; deepSave is passed as false.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity,
            String saveComment,
            CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderActivity, saveComment, cnnTx, false);
        }

        /// <summary>
        /// The data layer saves first, and its returned entity replaces the argument, so
        /// ShouldArchive and TransactionID are read from what the save returned. The archive record
        /// is written on the same cnnTx, so a failed archive save also rolls back the entity save.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity Save(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity,
            String saveComment,
            CConnectionTx cnnTx,
            bool deepSave)
        {
            // Commit, Rollback and Close below are called on whatever GetConnectionTx returns,
            // including a transaction the caller passed in.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                KeyOpinionLeaderActivity = new CDAKeyOpinionLeaderActivity().Save(AuthUserID,
                    KeyOpinionLeaderActivity,
                    cnnTx);

                if (KeyOpinionLeaderActivity.ShouldArchive())
                {
                    // saveComment is stored with the archive record, and TransactionID is
                    // converted with ForceInt(0) before use.
                    var archiveList = new CEArchive(KeyOpinionLeaderActivity, KeyOpinionLeaderActivity.TransactionID.ForceInt(0), saveComment);
                    archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                }

                cnnTx.Commit();
                return KeyOpinionLeaderActivity;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the data-layer save or the archive save, undoes the
                // work on cnnTx before it is rethrown; the finally block closes cnnTx on both
                // paths.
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
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderActivity, null);
        }

        /// <summary>
        /// Archives with the fixed comment "Deleted", logs the entity, and only then removes the
        /// row, all before a single Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity,
            CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                if (KeyOpinionLeaderActivity.ShouldArchive())
                {
                    var archiveList = new CEArchive(KeyOpinionLeaderActivity, KeyOpinionLeaderActivity.TransactionID.ForceInt(0), "Deleted");
                    archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                }

                // LogEntity gets no cnnTx, while LogArchives and the data-layer Delete get it.
                // "Deleted\\" in C# source is the word Deleted followed by one backslash.
                CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderActivity, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderActivity, "Deleted\\", true, cnnTx);

                // The row is removed last, so if archiving or logging throws, the delete never
                // runs and Rollback discards the archive save already made.
                new CDAKeyOpinionLeaderActivity().Delete(AuthUserID, KeyOpinionLeaderActivity, cnnTx);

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
            CEKeyOpinionLeaderActivitys KeyOpinionLeaderActivitys)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderActivitys, null);
        }

        /// <summary>
        /// Runs in one transaction: each item is archived and logged inside the loop, then the data
        /// layer deletes the whole collection in one call. A failure on the third of five items
        /// rolls back the archive saves of the first two. With an empty collection the loop does
        /// nothing, but the data-layer Delete still runs and Commit follows.
        /// </summary>
        public virtual void Delete(int AuthUserID,
            CEAppSettings appSettings,
            CEKeyOpinionLeaderActivitys KeyOpinionLeaderActivitys,
            CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity in KeyOpinionLeaderActivitys)
                {
                    if (KeyOpinionLeaderActivity.ShouldArchive())
                    {
                        var archiveList = new CEArchive(KeyOpinionLeaderActivity, KeyOpinionLeaderActivity.TransactionID.ForceInt(0), "Deleted");
                        archiveList = new CSArchive().Save(AuthUserID, archiveList, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderActivity, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderActivity, "Deleted\\", true, cnnTx);
                }

                new CDAKeyOpinionLeaderActivity().Delete(AuthUserID, KeyOpinionLeaderActivitys, cnnTx);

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
        /// Looks up one record by both key parts. The result when no row matches is whatever
        /// CDAKeyOpinionLeaderActivity.GetByPrimaryKey returns.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity GetByPrimaryKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Activity_ID)
        {
            return new CDAKeyOpinionLeaderActivity().GetByPrimaryKey(AuthUserID,
                KeyOpinionLeader_ID,
                Activity_ID);
        }

        /// <summary>
        /// Forwards the same two key values as the three-argument overload.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity GetByPrimaryKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Activity_ID,
            bool Deep_Load)
        {
            return new CDAKeyOpinionLeaderActivity().GetByPrimaryKey(AuthUserID,
                KeyOpinionLeader_ID,
                Activity_ID);
        }

        /// <summary>
        /// Fills in SortColumn None, SortAscending true, and 0 for both PageSize and PageNum before
        /// delegating to the full GetByForeignKey.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivitys GetByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Activity_ID,
            String Search)
        {
            return new CDAKeyOpinionLeaderActivity().GetByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Activity_ID,
                Search,
                enColKeyOpinionLeaderActivity.None,
                true,
                0,
                0);
        }

        public virtual CEKeyOpinionLeaderActivitys GetByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Activity_ID,
            String Search,
            enColKeyOpinionLeaderActivity SortColumn,
            Boolean SortAscending,
            Int32 PageSize,
            Int32 PageNum)
        {
            return new CDAKeyOpinionLeaderActivity().GetByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Activity_ID,
                Search,
                SortColumn,
                SortAscending,
                PageSize,
                PageNum);
        }

        /// <summary>
        /// The argument order differs from GetByForeignKey: paging comes before sorting here.
        /// Search and Keyword are both strings, so swapping them still compiles.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivitys GetSearchByForeignKey(int AuthUserID,
            Int32 KeyOpinionLeader_ID,
            Int32 Activity_ID,
            String Search,
            String Keyword,
            Int32 PageSize,
            Int32 PageNum,
            enColKeyOpinionLeaderActivity SortColumn,
            Boolean SortAscending)
        {
            return new CDAKeyOpinionLeaderActivity().GetSearchByForeignKey(AuthUserID, 
                KeyOpinionLeader_ID,
                Activity_ID,
                Search,
                Keyword,
                PageSize,
                PageNum,
                SortColumn,
                SortAscending);
        }

        public virtual CEKeyOpinionLeaderActivitys GetAll(int AuthUserID)
        {
            return new CDAKeyOpinionLeaderActivity().GetAll(AuthUserID);
        }

        public virtual CEKeyOpinionLeaderActivitys GetSearch(int AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
        {
            return new CDAKeyOpinionLeaderActivity().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEKeyOpinionLeaderActivitys GetSearchTop(int AuthUserID, String Keyword, int TopNum)
        {
            return new CDAKeyOpinionLeaderActivity().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, CEKeyOpinionLeaderActivity KeyOpinionLeaderActivity)
        {
            return new CValidationResult();
        }


        /// <summary>
        /// The PerformAction methods open no transaction of their own here.
        /// </summary>
        public virtual CEKeyOpinionLeaderActivity PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderActivity().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEKeyOpinionLeaderActivitys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderActivity().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passes null as the connection; the overloads below forward a caller's cnnTx instead.
            return new CDAKeyOpinionLeaderActivity().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAKeyOpinionLeaderActivity().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAKeyOpinionLeaderActivity().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAKeyOpinionLeaderActivity().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
