/*
 * Wraps CDAUserActiveDirectory with service methods that save, delete, read and run actions on
 * CEUserActiveDirectory entities. Save and Delete resolve a CConnectionTx through
 * CConnectionTx.GetConnectionTx and run the data-access call and any CSArchive work on that one
 * connection. They then Commit, or Rollback and rethrow on an exception, and Close in either case.
 * The shorter Save and Delete overloads only supply null for the connection and false for
 * deepSave, then forward to the longest one, so behaviour changes belong there. Read and action
 * methods do no commit, rollback or close of their own and return the data-access result as they
 * receive it.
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
    /// Declares no fields, and each method creates its own CDAUserActiveDirectory, so an instance
    /// keeps no state between calls; every member is virtual, so a subclass can replace any single
    /// step.
    /// </summary>
    public class CSUserActiveDirectoryBase
    {
        #region Save Methods

        /// <summary>
        /// Forwards null for the connection and false for deepSave to the full overload.
        /// </summary>
        public virtual CEUserActiveDirectory Save(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, UserActiveDirectory, saveComment, null, false);
        }

        public virtual CEUserActiveDirectory Save(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, UserActiveDirectory, saveComment, null, deepSave);
        }

        public virtual CEUserActiveDirectory Save(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, UserActiveDirectory, saveComment, cnnTx, false);
        }

        /// <summary>
        /// The order matters: the entity is saved first and the archive is built from the returned
        /// userActiveDirectoryNew, not from the input, so it records what the data layer handed
        /// back, including its TransactionID. The save and the archive both use cnnTx, so one
        /// Commit or one Rollback follows them.
        /// </summary>
        public virtual CEUserActiveDirectory Save(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // cnnTx is null when the call came through the shorter overloads; whatever this
            // returns is what the finally block closes.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                //Save to database
                CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
                CEUserActiveDirectory userActiveDirectoryNew = dataAccess.Save(AuthUserID, UserActiveDirectory, cnnTx);

                //Process Archive (Note: Archives must execute at the End of the Method [Post Saves])
                if (userActiveDirectoryNew.ShouldArchive())
                {
                    // TransactionID goes through CLibraryUtils.ForceInt with 0 as its second
                    // argument, and the caller's saveComment becomes the archive comment.
                    CEArchive archive = new CEArchive(userActiveDirectoryNew, CLibraryUtils.ForceInt(userActiveDirectoryNew.TransactionID, 0), saveComment);
                    // CSArchive.Save is given the same cnnTx, so the archive write is part of the
                    // work this method commits or rolls back.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Reached only when the save and any archive both returned without throwing.
                cnnTx.Commit();
                return userActiveDirectoryNew;
            }
            catch (Exception ex)
            {
                // An exception from the save, the archive or the commit rolls back cnnTx before
                // being rethrown to the caller.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs after Commit and also after Rollback and the rethrow, so the connection
                // resolved above is closed on both paths.
                cnnTx.Close();
            }
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// This method deletes UserActiveDirectory in the database by the primary key
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory)
        {
            // Forwards null for the connection to the transactional overload.
            this.Delete(AuthUserID, appSettings, UserActiveDirectory, null);
        }

        /// <summary>
        /// Steps run in a fixed order on one cnnTx: archive with the comment "Deleted", log the
        /// entity and its archives under "Deleted\\", and only then delete the row, so the recorded
        /// copy is taken while the entity still exists in the database. If the delete throws,
        /// Rollback is called on the same cnnTx the archive was written with.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectory UserActiveDirectory, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Unlike Save, the archive is built from the entity passed in, because nothing has
                // been written back by the data layer yet.
                if (UserActiveDirectory.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(UserActiveDirectory, CLibraryUtils.ForceInt(UserActiveDirectory.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                CLibraryUtils.LogEntity(appSettings, UserActiveDirectory, "Deleted\\");
                // Runs on cnnTx and before the delete below, so a failure here stops the row from
                // being deleted.
                new CSArchive().LogArchives(AuthUserID, appSettings, UserActiveDirectory, "Deleted\\", true, cnnTx);

                CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
                dataAccess.Delete(AuthUserID, UserActiveDirectory, cnnTx);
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
        /// Forwards null for the connection to the collection overload below.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectorys UserActiveDirectorys)
        {
            this.Delete(AuthUserID, appSettings, UserActiveDirectorys, null);
        }

        /// <summary>
        /// Archives and logs each entity in turn, then deletes the whole collection with one
        /// data-access call and one Commit. If any entity's archive or log throws, the delete is
        /// never reached and Rollback is called. An empty collection skips the loop but still
        /// passes the empty collection to dataAccess.Delete and commits.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserActiveDirectorys UserActiveDirectorys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (CEUserActiveDirectory UserActiveDirectory in UserActiveDirectorys)
                {
                    if (UserActiveDirectory.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(UserActiveDirectory, CLibraryUtils.ForceInt(UserActiveDirectory.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, UserActiveDirectory, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, UserActiveDirectory, "Deleted\\", true, cnnTx);
                }

                CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
                // One call for the whole collection, made only after every entity has been
                // archived and logged.
                dataAccess.Delete(AuthUserID, UserActiveDirectorys, cnnTx);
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
        /// This method gets a UserActiveDirectory by the primary key
        /// </summary>
        public virtual CEUserActiveDirectory GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            // Read methods pass no connection, so they run outside any transaction opened by Save
            // or Delete.
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetByPrimaryKey(AuthUserID, User_ID);
        }

        /// <summary>
        /// This method gets a UserActiveDirectory by the primary key (overload with deep load option)
        /// </summary>
        public virtual CEUserActiveDirectory GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetByPrimaryKey(AuthUserID, User_ID);
        }

        /// <summary>
        /// This method gets a collection of UserActiveDirectory by the foreign key
        /// </summary>
        public virtual CEUserActiveDirectorys GetByForeignKey(int AuthUserID, int User_ID, int IsUserDeleted, string DomainName, string Username)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            // Supplies enColUserActiveDirectory._default as the sort column, true for ascending
            // and 0 for both PageSize and PageNum.
            return dataAccess.GetByForeignKey(AuthUserID, User_ID, IsUserDeleted, DomainName, Username, enColUserActiveDirectory._default, true, 0, 0);
        }

        /// <summary>
        /// This method gets a collection of UserActiveDirectory by the foreign key (overload with sorting)
        /// </summary>
        public virtual CEUserActiveDirectorys GetByForeignKey(int AuthUserID, int User_ID, int IsUserDeleted, string DomainName, string Username, enColUserActiveDirectory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetByForeignKey(AuthUserID, User_ID, IsUserDeleted, DomainName, Username, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// The argument order differs from GetByForeignKey: Keyword, PageSize and PageNum come
        /// before SortColumn and SortAscending, and are passed on in that same order.
        /// </summary>
        public virtual CEUserActiveDirectorys GetSearchByForeignKey(int AuthUserID, int User_ID, int IsUserDeleted, string DomainName, string Username, string Keyword, int PageSize, int PageNum, enColUserActiveDirectory SortColumn, bool SortAscending)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetSearchByForeignKey(AuthUserID, User_ID, IsUserDeleted, DomainName, Username, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// This method retrieves all UserActiveDirectory's
        /// </summary>
        public virtual CEUserActiveDirectorys GetAll(int AuthUserID)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetAll(AuthUserID);
        }

        public virtual CEUserActiveDirectorys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Takes a TopNum count in place of the PageSize and PageNum pair used by GetSearch.
        /// </summary>
        public virtual CEUserActiveDirectorys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        #endregion

        #region Validate Methods
        /// <summary>
        /// Returns any possible validation errors for inserting/updating UserActiveDirectory.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEUserActiveDirectory UserActiveDirectory)
        {
            // Save and Delete in this class never call Validate, so a caller that wants validation
            // must run it before saving.
            CValidationResult VR = new CValidationResult();
            return VR;
        }

        #endregion

        #region Misc Methods
        /// <summary>
        /// Preforms an action on a single UserActiveDirectory
        /// </summary>
        public virtual CEUserActiveDirectory PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // The IServiceAction goes straight to the data layer; no transaction is resolved,
            // committed or closed here.
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Preforms an action on a collection of UserActiveDirectorys
        /// </summary>
        public virtual CEUserActiveDirectorys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAUserActiveDirectory dataAccess = new CDAUserActiveDirectory();
            return dataAccess.PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Preforms an action on a single UserActiveDirectory
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passes null as the connection; the overloads further down forward a caller's cnnTx
            // instead.
            CDAUserActiveDirectory DataAccess = new CDAUserActiveDirectory();
            return DataAccess.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Preforms an action on a collection of UserActiveDirectorys
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAUserActiveDirectory DataAccess = new CDAUserActiveDirectory();
            return DataAccess.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Preforms an action on a single UserActiveDirectory
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is handed on, and this method neither commits nor closes it, so
            // those steps stay with the caller.
            CDAUserActiveDirectory DataAccess = new CDAUserActiveDirectory();
            return DataAccess.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Preforms an action on a collection of UserActiveDirectorys
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAUserActiveDirectory DataAccess = new CDAUserActiveDirectory();
            return DataAccess.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

        #endregion
    }
}
