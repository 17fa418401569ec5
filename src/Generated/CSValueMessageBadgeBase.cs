using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// A component of the business services layer that provides business logic on top of the lower-level <see cref="CDAValueMessageBadge">ValueMessageBadge</see> items.
    /// </summary>
    /// <seealso cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</seealso>
    /// <seealso cref="Base.Data.DataAccess.CDAValueMessageBadge">CDAValueMessageBadge</seealso>
    public class CSValueMessageBadgeBase
    {
        #region Save methods

        /// <summary>
        /// Saves the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see>.
        /// </summary>
        public virtual CEValueMessageBadge Save(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge, String saveComment)
        {
            return Save(AuthUserID, appSettings, ValueMessageBadge, saveComment, null, false);
        }

        /// <summary>
        /// Saves the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see>.
        /// </summary>
        public virtual CEValueMessageBadge Save(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge, String saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, ValueMessageBadge, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> within the given transaction.
        /// </summary>
        public virtual CEValueMessageBadge Save(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge, String saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, ValueMessageBadge, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Saves the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> within the given transaction and archives it when required.
        /// </summary>
        public virtual CEValueMessageBadge Save(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge, String saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The overloads pass null for cnnTx. Every later step uses the returned object, so the
            // row save and its archive entry share one Commit or Rollback.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAValueMessageBadge da = new CDAValueMessageBadge();
                // Keep the entity that da.Save returns, not the one passed in. The archive below
                // is built from it and reads its TransactionID, so values set during the save
                // reach the archive.
                ValueMessageBadge = da.Save(AuthUserID, ValueMessageBadge, cnnTx);
                // Archiving comes after the save so the archive records the stored state. If
                // ShouldArchive is false, only the row is written.
                if (ValueMessageBadge.ShouldArchive())
                {
                    // ForceInt turns a TransactionID it cannot read as an int into 0, so the
                    // archive gets a number in every case. saveComment becomes the archive's
                    // comment.
                    CEArchive archive = new CEArchive(ValueMessageBadge, CLibraryUtils.ForceInt(ValueMessageBadge.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Commit only after both the row and the archive entry are written. A failure in
                // either one goes to the catch and rolls back both.
                cnnTx.Commit();
                return ValueMessageBadge;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // Callers still see the failure after the rollback. Nothing is swallowed here.
                throw ex;
            }
            finally
            {
                // This runs on success and on failure, after Commit or Rollback.
                cnnTx.Close();
            }
        }
        #endregion

        #region Delete methods

        /// <summary>
        /// Deletes the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see>.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge)
        {
            Delete(AuthUserID, appSettings, ValueMessageBadge, null);
        }

        /// <summary>
        /// Deletes the passed-in <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> within the given transaction.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadge ValueMessageBadge, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archive before deleting, while the entity still holds its stored values. The
                // archive comment is always "Deleted" here; no caller text is taken.
                if (ValueMessageBadge.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(ValueMessageBadge, CLibraryUtils.ForceInt(ValueMessageBadge.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Logging also comes before the delete, so the record is written while the entity
                // is complete. LogEntity is not given cnnTx, so it does not take part in this
                // method's Commit or Rollback.
                CLibraryUtils.LogEntity(appSettings, ValueMessageBadge, @"Deleted\");
                // The true argument and the "Deleted\" label are passed as they stand. This call
                // uses cnnTx, so it shares the transaction with the archive and the delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessageBadge, @"Deleted\", true, cnnTx);

                CDAValueMessageBadge da = new CDAValueMessageBadge();
                // The row is removed only after archiving and logging have succeeded. If any
                // earlier step throws, this line is not reached.
                da.Delete(AuthUserID, ValueMessageBadge, cnnTx);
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
        /// Deletes the passed-in <see cref="Base.Business.Entities.CEValueMessageBadges">CEValueMessageBadges</see>.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadges ValueMessageBadges)
        {
            Delete(AuthUserID, appSettings, ValueMessageBadges, null);
        }

        /// <summary>
        /// Deletes the passed-in <see cref="Base.Business.Entities.CEValueMessageBadges">CEValueMessageBadges</see> within the given transaction.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEValueMessageBadges ValueMessageBadges, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged one at a time. A failure on any item rolls back
                // the archives already saved for earlier items in this same transaction.
                foreach (var ValueMessageBadge in ValueMessageBadges)
                {
                    if (ValueMessageBadge.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(ValueMessageBadge, CLibraryUtils.ForceInt(ValueMessageBadge.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, ValueMessageBadge, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, ValueMessageBadge, @"Deleted\", true, cnnTx);
                }

                // The whole list goes to the data layer in a single call after the loop. With an
                // empty list the loop does nothing and the call still runs with no items.
                CDAValueMessageBadge da = new CDAValueMessageBadge();
                da.Delete(AuthUserID, ValueMessageBadges, cnnTx);
                // One commit covers every item, so the list is deleted and archived as a whole or
                // not at all.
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

        #region GetByPrimaryKey methods

        /// <summary>
        /// Returns the <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> for the specified primary key.
        /// </summary>
        public virtual CEValueMessageBadge GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Badge_ID)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            CEValueMessageBadge ValueMessageBadge = da.GetByPrimaryKey(AuthUserID, ValueMessage_ID, Badge_ID);
            return ValueMessageBadge;
        }

        /// <summary>
        /// Returns the <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> for the specified primary key.
        /// </summary>
        public virtual CEValueMessageBadge GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, bool Deep_Load)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // This overload calls the data layer exactly like the one without Deep_Load.
            CEValueMessageBadge ValueMessageBadge = da.GetByPrimaryKey(AuthUserID, ValueMessage_ID, Badge_ID);
            return ValueMessageBadge;
        }

        /// <summary>
        /// Returns the <see cref="Base.Business.Entities.CEValueMessageBadges">CEValueMessageBadges</see> for the specified foreign keys and filters.
        /// </summary>
        public virtual CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // All four ints go through unchanged. Their meaning as filters is decided by the data
            // layer.
            CEValueMessageBadges ValueMessageBadges = da.GetByForeignKey(AuthUserID, ValueMessage_ID, Badge_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID);
            return ValueMessageBadges;
        }

        /// <summary>
        /// Returns a sorted page of <see cref="Base.Business.Entities.CEValueMessageBadges">CEValueMessageBadges</see> for the specified foreign keys and filters.
        /// </summary>
        public virtual CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessageBadge SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // Sort column, direction, page size and page number are passed as given. No range
            // checks happen here.
            CEValueMessageBadges ValueMessageBadges = da.GetByForeignKey(AuthUserID, ValueMessage_ID, Badge_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
            return ValueMessageBadges;
        }

        #endregion

        #region GetSearch methods

        /// <summary>
        /// Keyword search limited by foreign keys and filters; not all fields are populated.
        /// </summary>
        public virtual CEValueMessageBadges GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, String Keyword, int PageSize, int PageNum, enColValueMessageBadge SortColumn, bool SortAscending)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // The argument order differs from the paged GetByForeignKey: Keyword, PageSize and
            // PageNum come before the sort settings.
            CEValueMessageBadges ValueMessageBadges = da.GetSearchByForeignKey(AuthUserID, ValueMessage_ID, Badge_ID, FilterEditorCriteriaID, FilterAllCriteriaEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
            return ValueMessageBadges;
        }

        /// <summary>
        /// Returns all records; not all fields are populated.
        /// </summary>
        public virtual CEValueMessageBadges GetAll(int AuthUserID)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            CEValueMessageBadges ValueMessageBadges = da.GetAll(AuthUserID);
            return ValueMessageBadges;
        }

        /// <summary>
        /// Keyword search with paging; not all fields are populated.
        /// </summary>
        public virtual CEValueMessageBadges GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            CEValueMessageBadges ValueMessageBadges = da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
            return ValueMessageBadges;
        }

        /// <summary>
        /// Keyword search returning the top records; not all fields are populated.
        /// </summary>
        public virtual CEValueMessageBadges GetSearchTop(int AuthUserID, String Keyword, int TopNum)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            CEValueMessageBadges ValueMessageBadges = da.GetSearchTop(AuthUserID, Keyword, TopNum);
            return ValueMessageBadges;
        }

        #endregion

        #region Validation methods

        /// <summary>
        /// Validates a <see cref="Base.Business.Entities.CEValueMessageBadge">CEValueMessageBadge</see> against business rules.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEValueMessageBadge ValueMessageBadge)
        {
            // No rules are added, so the result always holds no entries from this class.
            CValidationResult validate = new CValidationResult();

            return validate;
        }
        #endregion

        #region PerformActionSingle methods

        /// <summary>
        /// Performs a single-object action through the accessor.
        /// </summary>
        public virtual CEValueMessageBadge PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // Nothing is checked or changed here; the action goes straight to the data layer.
            return da.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Performs a multiple-object action through the accessor.
        /// </summary>
        public virtual CEValueMessageBadges PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            return da.PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Performs a custom single action through the accessor.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // null is passed as the transaction, so the action runs outside any caller's
            // transaction.
            return da.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Performs a custom multiple action through the accessor.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            return da.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Performs a custom single action through the accessor within the given transaction.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            // The caller's cnnTx is handed on as is. This method does not commit, roll back or
            // close it.
            return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Performs a custom multiple action through the accessor within the given transaction.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAValueMessageBadge da = new CDAValueMessageBadge();
            return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
