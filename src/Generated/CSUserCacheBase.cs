/*
 * Wraps CDAUserCache with service methods that save, delete, read and run actions on CEUserCache
 * entities. Writes follow one pattern: resolve a CConnectionTx, do the data-access work and any
 * CSArchive work on it, then Commit, or on an exception Rollback and rethrow, and Close in a
 * finally block. Convenience overloads fill in null for the connection and false for deepSave and
 * forward to the full overload. Reads and actions are single pass-through calls to a new
 * CDAUserCache, with no transaction handling of their own.
 */
using System;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Has no fields, and every method builds a fresh CDAUserCache, so no state is kept between
    /// calls; all members are virtual for subclasses to replace.
    /// </summary>
    public class CSUserCacheBase
    {
        #region Save Methods

        /// <summary>
        /// Supplies null for the connection and false for deepSave, then forwards to the full
        /// overload.
        /// </summary>
        public virtual CEUserCache Save(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, UserCache, saveComment, null, false);
        }

        public virtual CEUserCache Save(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, UserCache, saveComment, null, deepSave);
        }

        public virtual CEUserCache Save(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, UserCache, saveComment, cnnTx, false);
        }

        /// <summary>
        /// The data-access save runs first and the archive is made from the returned userCacheNew,
        /// so the archive sees the values and TransactionID the data layer produced. Both writes
        /// use cnnTx, and a single Commit or Rollback follows them.
        /// </summary>
        public virtual CEUserCache Save(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Whatever this resolves is the connection closed in the finally block, whether cnnTx
            // came from the caller or was null.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                //Save to database
                CDAUserCache dataAccess = new CDAUserCache();
                CEUserCache userCacheNew = dataAccess.Save(AuthUserID, UserCache, cnnTx);

                //Process Archive (Note: Archives must execute at the End of the Method [Post Saves])
                if (userCacheNew.ShouldArchive())
                {
                    // The caller's saveComment is the archive comment; TransactionID goes through
                    // CLibraryUtils.ForceInt with 0 as its second argument.
                    CEArchive archive = new CEArchive(userCacheNew, CLibraryUtils.ForceInt(userCacheNew.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Only reached when neither the save nor the archive threw.
                cnnTx.Commit();
                return userCacheNew;
            }
            catch (Exception ex)
            {
                // Any exception from the save, archive or commit leads to a rollback on cnnTx and
                // is then rethrown.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on both the commit path and the rollback path.
                cnnTx.Close();
            }
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// This method deletes UserCache in the database by the primary key
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache)
        {
            // Supplies null for the connection and forwards.
            this.Delete(AuthUserID, appSettings, UserCache, null);
        }

        /// <summary>
        /// Archiving and logging happen before dataAccess.Delete and on the same cnnTx, so the
        /// entity is recorded while its row still exists. An exception at any step rolls back and
        /// rethrows before the row is removed or committed.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserCache UserCache, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // The archive is made from the caller's entity, since no save has returned a newer
                // copy.
                if (UserCache.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(UserCache, CLibraryUtils.ForceInt(UserCache.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                CLibraryUtils.LogEntity(appSettings, UserCache, "Deleted\\");
                // The "Deleted\\" path ends in an escaped backslash and matches the one given to
                // LogEntity above.
                new CSArchive().LogArchives(AuthUserID, appSettings, UserCache, "Deleted\\", true, cnnTx);

                CDAUserCache dataAccess = new CDAUserCache();
                dataAccess.Delete(AuthUserID, UserCache, cnnTx);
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
        /// Supplies null for the connection and forwards to the collection overload.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserCaches UserCaches)
        {
            this.Delete(AuthUserID, appSettings, UserCaches, null);
        }

        /// <summary>
        /// Each entity is archived and logged inside the loop, and the delete then runs once for
        /// the whole collection, so a throw on any entity prevents the delete. An empty UserCaches
        /// skips the loop, still passes the empty collection to dataAccess.Delete and then commits.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserCaches UserCaches, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (CEUserCache UserCache in UserCaches)
                {
                    if (UserCache.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(UserCache, CLibraryUtils.ForceInt(UserCache.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, UserCache, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, UserCache, "Deleted\\", true, cnnTx);
                }

                CDAUserCache dataAccess = new CDAUserCache();
                // Single call for the whole collection, after every entity has been archived and
                // logged.
                dataAccess.Delete(AuthUserID, UserCaches, cnnTx);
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

        #endregion

        #region Get Methods
        /// <summary>
        /// This method gets a UserCache by the primary key
        /// </summary>
        public virtual CEUserCache GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            // Runs without a connection, outside any transaction held by Save or Delete.
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetByPrimaryKey(AuthUserID, User_ID);
        }

        /// <summary>
        /// This method gets a UserCache by the primary key (overload with deep load option)
        /// </summary>
        public virtual CEUserCache GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetByPrimaryKey(AuthUserID, User_ID);
        }

        /// <summary>
        /// This method gets a collection of UserCache by the foreign key
        /// </summary>
        public virtual CEUserCaches GetByForeignKey(int AuthUserID, int User_ID)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            // Unlike the active-directory service, the key is User_ID alone; sorting defaults to
            // enColUserCache._default ascending, with 0 for PageSize and PageNum.
            return dataAccess.GetByForeignKey(AuthUserID, User_ID, enColUserCache._default, true, 0, 0);
        }

        /// <summary>
        /// This method gets a collection of UserCache by the foreign key (overload with sorting)
        /// </summary>
        public virtual CEUserCaches GetByForeignKey(int AuthUserID, int User_ID, enColUserCache SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetByForeignKey(AuthUserID, User_ID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Keyword and the paging pair come before the sort arguments, the reverse of
        /// GetByForeignKey, and are passed on in that order.
        /// </summary>
        public virtual CEUserCaches GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserCache SortColumn, bool SortAscending)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetSearchByForeignKey(AuthUserID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// This method retrieves all UserCache's
        /// </summary>
        public virtual CEUserCaches GetAll(int AuthUserID)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetAll(AuthUserID);
        }

        public virtual CEUserCaches GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Takes a TopNum count instead of the PageSize and PageNum pair used by GetSearch.
        /// </summary>
        public virtual CEUserCaches GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        #endregion

        #region Validate Methods
        /// <summary>
        /// Returns any possible validation errors for inserting/updating UserCache.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEUserCache UserCache)
        {
            // Save and Delete never call this method, so validation must be run by the caller
            // before a save.
            CValidationResult VR = new CValidationResult();
            return VR;
        }

        #endregion

        #region Misc Methods
        /// <summary>
        /// Preforms an action on a single UserCache
        /// </summary>
        public virtual CEUserCache PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Hands the action to the data layer without resolving or closing any connection.
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Preforms an action on a collection of UserCaches
        /// </summary>
        public virtual CEUserCaches PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAUserCache dataAccess = new CDAUserCache();
            return dataAccess.PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Preforms an action on a single UserCache
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAUserCache DataAccess = new CDAUserCache();
            // Passes null as the connection; the cnnTx overloads below forward the caller's
            // connection instead.
            return DataAccess.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Preforms an action on a collection of UserCaches
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAUserCache DataAccess = new CDAUserCache();
            return DataAccess.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Preforms an action on a single UserCache
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is handed on and is neither committed nor closed here, so the
            // caller keeps those steps.
            CDAUserCache DataAccess = new CDAUserCache();
            return DataAccess.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Preforms an action on a collection of UserCaches
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAUserCache DataAccess = new CDAUserCache();
            return DataAccess.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

        #endregion
    }
}
