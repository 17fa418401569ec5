/*
 * Business-service layer for user-role links, keyed by the pair User_ID and Role_ID, wrapping
 * CDAUserRole. Writes follow one pattern: obtain a connection/transaction through
 * CConnectionTx.GetConnectionTx, run the data-layer call and the CSArchive archiving and logging
 * on it, commit, roll back and rethrow on failure, and close it in finally. Overloads with fewer
 * parameters supply null or false and delegate to the full version. Reads and actions build a new
 * CDAUserRole for each call and pass its result straight back.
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
    /// Members are virtual so a subclass can override single operations, and the forwarding
    /// overloads will then reach the override through this.
    /// </summary>
    public class CSUserRoleBase
    {

        #region "Save"

        /// <summary>
        /// The shorter Save overloads converge on the six-argument version, defaulting cnnTx to
        /// null and deepSave to false.
        /// </summary>
        public virtual CEUserRole Save(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole, string saveComment)
        {
            return this.Save(AuthUserID, appSettings, UserRole, saveComment, null, false);
        }

        public virtual CEUserRole Save(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, UserRole, saveComment, null, deepSave);
        }

        public virtual CEUserRole Save(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, UserRole, saveComment, cnnTx, false);
        }

        public virtual CEUserRole Save(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The object returned here is the single connection used by the data-layer save and
            // the archive save, and it is committed, rolled back and closed below whether or not
            // the caller supplied it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CEUserRole ret;

                // The archive that follows is built from the returned ret rather than the incoming
                // UserRole, so its content and TransactionID reflect what the data layer returned.
                ret = new CDAUserRole().Save(AuthUserID, UserRole, cnnTx);

                //handle archiving
                if (ret.ShouldArchive())
                {
                    // saveComment is stored on the archive entity, while CSArchive.Save itself
                    // receives an empty string.
                    CEArchive archive = new CEArchive(ret, CLibraryUtils.ForceInt(ret.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                //commit transaction and close connection
                cnnTx.Commit();

                return ret;
            }
            catch (Exception ex)
            {
                // Because the archive save shares cnnTx with the user-role save, rolling back here
                // covers both before the exception propagates. The connection is still closed by
                // finally.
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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole)
        {
            this.Delete(AuthUserID, appSettings, UserRole, null);
        }

        /// <summary>
        /// Order matters: the archive and both logs are written from the entity before
        /// CDAUserRole.Delete runs, and only then is the transaction committed. LogEntity is the
        /// one step not given cnnTx.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserRole UserRole, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                //handle archiving
                if (UserRole.ShouldArchive())
                {
                    // Delete archives use the constant comment "Deleted", since no comment can be
                    // passed to Delete.
                    CEArchive archive = new CEArchive(UserRole, CLibraryUtils.ForceInt(UserRole.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                //log deleted
                CLibraryUtils.LogEntity(appSettings, UserRole, "Deleted\\");

                //log children archives
                new CSArchive().LogArchives(AuthUserID, appSettings, UserRole, "Deleted\\", true, cnnTx);

                //perform delete on main object
                new CDAUserRole().Delete(AuthUserID, UserRole, cnnTx);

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

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserRoles UserRoles)
        {
            this.Delete(AuthUserID, appSettings, UserRoles, null);
        }

        /// <summary>
        /// Each link is archived and logged one by one in the loop, followed by one data-layer
        /// Delete for the whole collection inside the same transaction. An exception from any item
        /// skips the delete and leads to Rollback.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserRoles UserRoles, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // For an empty UserRoles collection no archive or log entries are written, but the
                // collection Delete and the Commit still run.
                foreach (CEUserRole obj in UserRoles)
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
                new CDAUserRole().Delete(AuthUserID, UserRoles, cnnTx);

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

        /// <summary>
        /// The primary key is composite: both User_ID and Role_ID are needed to find one record.
        /// </summary>
        public virtual CEUserRole GetByPrimaryKey(int AuthUserID, int User_ID, int Role_ID)
        {
            return new CDAUserRole().GetByPrimaryKey(AuthUserID, User_ID, Role_ID);
        }


        public virtual CEUserRole GetByPrimaryKey(int AuthUserID, int User_ID, int Role_ID, bool Deep_Load)
        {
            return new CDAUserRole().GetByPrimaryKey(AuthUserID, User_ID, Role_ID);
        }


        public virtual CEUserRoles GetByForeignKey(int AuthUserID, int User_ID, int Role_ID, int IsUserDeleted)
        {
            // Supplies enColUserRole.ColumnPlaceholder as sort column, ascending order, and 0 for
            // page size and page number.
            return new CDAUserRole().GetByForeignKey(AuthUserID, User_ID, Role_ID, IsUserDeleted, enColUserRole.ColumnPlaceholder, true, 0, 0);
        }

        public virtual CEUserRoles GetByForeignKey(int AuthUserID, int User_ID, int Role_ID, int IsUserDeleted, enColUserRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAUserRole().GetByForeignKey(AuthUserID, User_ID, Role_ID, IsUserDeleted, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Paging arguments come before sorting arguments here, the reverse of the GetByForeignKey
        /// overload above.
        /// </summary>
        public virtual CEUserRoles GetSearchByForeignKey(int AuthUserID, int User_ID, int Role_ID, int IsUserDeleted, string Keyword, int PageSize, int PageNum, enColUserRole SortColumn, bool SortAscending)
        {
            return new CDAUserRole().GetSearchByForeignKey(AuthUserID, User_ID, Role_ID, IsUserDeleted, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEUserRoles GetAll(int AuthUserID)
        {
            return new CDAUserRole().GetAll(AuthUserID);
        }

        public virtual CEUserRoles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAUserRole().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// TopNum is passed through unchanged to the data layer.
        /// </summary>
        public virtual CEUserRoles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAUserRole().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        #endregion

        #region "Utilities"

        public virtual CValidationResult Validate(int AuthUserID, CEUserRole UserRole)
        {
            CValidationResult ret = new CValidationResult();
            return ret;
        }


        #endregion

        #region "Action Service"

        /// <summary>
        /// Neither action call hands a connection to the data layer; the Custom overloads without a
        /// cnnTx parameter pass null.
        /// </summary>
        public virtual CEUserRole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUserRole().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEUserRoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUserRole().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUserRole().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAUserRole().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// The caller's cnnTx goes straight to the data layer, and this method neither commits nor
        /// closes it, so the caller keeps ownership of that transaction.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAUserRole().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAUserRole().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

        #endregion
    }
}
