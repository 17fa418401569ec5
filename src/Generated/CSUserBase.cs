/*
 * Business-service layer for user records: it sits between callers and the CDAUser data-access
 * class, and adds transaction handling, archiving and delete logging on top of plain reads. Save
 * and Delete each get one connection/transaction object, run the data-layer call together with the
 * CSArchive calls on it, then commit, or roll back on any exception, and always close it. Shorter
 * overloads only fill in defaults and forward to the longest one. The read and action methods
 * create a fresh CDAUser for each call and return its result unchanged.
 */
using System;
using System.Web;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;

using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Every member is virtual, so a derived service can replace single steps while the other
    /// overloads keep forwarding through this.
    /// </summary>
    public class CSUserBase
    {

        #region "Save"

        /// <summary>
        /// The three shorter Save overloads all end in the six-argument Save, passing null for
        /// cnnTx and false for deepSave where the caller gave none.
        /// </summary>
        public virtual CEUser Save(int AuthUserID, CEAppSettings appSettings, CEUser User, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, User, saveComment, null, false);
        }

        public virtual CEUser Save(int AuthUserID, CEAppSettings appSettings, CEUser User, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, User, saveComment, null, deepSave);
        }

        public virtual CEUser Save(int AuthUserID, CEAppSettings appSettings, CEUser User, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, User, saveComment, cnnTx, false);
        }

        public virtual CEUser Save(int AuthUserID, CEAppSettings appSettings, CEUser User, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // All later calls share the object returned here, and Commit, Rollback and Close are
            // called on it even when the caller passed in its own cnnTx.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CEUser ret;

                // The archive is built from ret, the entity returned by the data layer, not from
                // the User that was passed in, so it holds the saved values, including the
                // TransactionID used on the next line.
                ret = new CDAUser().Save(AuthUserID, User, cnnTx);

                //handle archiving
                if (ret.ShouldArchive())
                {
                    // The caller's saveComment becomes the archive's comment, while the archive's
                    // own Save is given an empty comment.
                    CEArchive archive = new CEArchive(ret, CLibraryUtils.ForceInt(ret.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                //commit transaction and close connection
                cnnTx.Commit();

                // Commit has already run at this point, and the finally block still closes the
                // connection before the caller receives ret.
                return ret;
            }
            catch (Exception ex)
            {
                // Rollback runs before the exception is rethrown, and the finally block then
                // closes the connection, so a failed archive save also rolls back the user save
                // made on the same cnnTx.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        #endregion

        #region "Delete"

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUser User)
        {
            this.Delete(AuthUserID, appSettings, User, null);
        }

        /// <summary>
        /// Steps run in a fixed order: archive, log the entity, log child archives, delete, commit.
        /// Every step before the delete still works on the entity as it was passed in. LogEntity
        /// gets no cnnTx, while the archive save, LogArchives and the delete all share it.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUser User, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                //handle archiving
                if (User.ShouldArchive())
                {
                    // Deletes always use the fixed archive comment "Deleted", because unlike Save
                    // this method takes no comment parameter.
                    CEArchive archive = new CEArchive(User, CLibraryUtils.ForceInt(User.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                //log deleted
                CLibraryUtils.LogEntity(appSettings, User, "Deleted\\");

                //log children archives
                new CSArchive().LogArchives(AuthUserID, appSettings, User, "Deleted\\", true, cnnTx);

                //perform delete on main object
                new CDAUser().Delete(AuthUserID, User, cnnTx);

                //commit transaction and close connection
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUsers Users)
        {
            this.Delete(AuthUserID, appSettings, Users, null);
        }

        /// <summary>
        /// Archiving and logging happen for each item inside the loop, but the delete is a single
        /// data-layer call with the whole collection, all on one cnnTx. If any item throws, the
        /// delete is skipped and Rollback runs.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUsers Users, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // With an empty Users collection the loop does nothing, yet CDAUser.Delete is
                // still called with the empty collection and the transaction is committed.
                foreach (CEUser obj in Users)
                {
                    //handle archiving
                    if (obj.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(obj, CLibraryUtils.ForceInt(obj.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    //log deleted
                    CLibraryUtils.LogEntity(appSettings, obj, "Deleted\\");

                    //log children archives
                    new CSArchive().LogArchives(AuthUserID, appSettings, obj, "Deleted\\", true, cnnTx);
                }

                //perform delete on main object
                new CDAUser().Delete(AuthUserID, Users, cnnTx);

                //commit transaction and close connection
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

        #region "Gets"

        public virtual CEUser GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            return new CDAUser().GetByPrimaryKey(AuthUserID, User_ID);
        }


        public virtual CEUser GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            return new CDAUser().GetByPrimaryKey(AuthUserID, User_ID);
        }


        public virtual CEUsers GetByForeignKey(int AuthUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail)
        {
            // Forwards enColUser.ColumnPlaceholder, ascending true, and 0 for both PageSize and
            // PageNum to the data layer.
            return new CDAUser().GetByForeignKey(AuthUserID, IsDeleted, Username, Email, IsRequestAccessEmail, enColUser.ColumnPlaceholder, true, 0, 0);
        }

        public virtual CEUsers GetByForeignKey(int AuthUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail, enColUser SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAUser().GetByForeignKey(AuthUserID, IsDeleted, Username, Email, IsRequestAccessEmail, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// The parameter order differs from GetByForeignKey: paging (PageSize, PageNum) comes
        /// before sorting (SortColumn, SortAscending) here, so swapping between the two calls needs
        /// care.
        /// </summary>
        public virtual CEUsers GetSearchByForeignKey(int AuthUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail, string Keyword, int PageSize, int PageNum, enColUser SortColumn, bool SortAscending)
        {
            return new CDAUser().GetSearchByForeignKey(AuthUserID, IsDeleted, Username, Email, IsRequestAccessEmail, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEUsers GetAll(int AuthUserID)
        {
            return new CDAUser().GetAll(AuthUserID);
        }

        public virtual CEUsers GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAUser().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEUsers GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAUser().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        #endregion

        #region "Utilities"

        public virtual CValidationResult Validate(int AuthUserID, CEUser User)
        {
            CValidationResult ret = new CValidationResult();
            return ret;
        }


        #endregion

        #region "Action Service"

        /// <summary>
        /// These two action calls pass no connection to the data layer, and the Custom overloads
        /// without cnnTx pass null explicitly.
        /// </summary>
        public virtual CEUser PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUser().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEUsers PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUser().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUser().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUser().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// A caller-supplied cnnTx is forwarded unchanged; unlike Save and Delete, nothing here
        /// commits, rolls back or closes it.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAUser().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAUser().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

        #endregion
    }
}
