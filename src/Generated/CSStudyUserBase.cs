using System;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Business.Service;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Service for StudyUser links between a study and a user. Every write method runs its
    /// data-layer call, archive row and deletion logs on one CConnectionTx, so they are committed
    /// or rolled back together. Methods are virtual so a derived service can add rules.
    /// </summary>
    public class CSStudyUserBase
    {
        /// <summary>
        /// Saves a StudyUser entity.
        /// </summary>
        public virtual CEStudyUser Save(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser, string saveComment)
        {
            return Save(AuthUserID, appSettings, StudyUser, saveComment, null, false);
        }

        /// <summary>
        /// Saves a StudyUser entity.
        /// </summary>
        public virtual CEStudyUser Save(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, StudyUser, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a StudyUser entity with transaction support.
        /// </summary>
        public virtual CEStudyUser Save(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, StudyUser, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Saves a StudyUser entity with transaction support.
        /// </summary>
        public virtual CEStudyUser Save(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // From here on, cnnTx is the result of GetConnectionTx, never the raw argument. Every
            // step below must use this value, or its work falls outside the commit and rollback.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // The archive is built from the entity the data layer returns, not the one passed
                // in. That way it records the values as saved, including the TransactionID the
                // save produced.
                CEStudyUser ceRetVal = new CDAStudyUser().Save(AuthUserID, StudyUser, cnnTx);
                if (ceRetVal.ShouldArchive())
                {
                    // ForceInt falls back to 0 when TransactionID can't be read as an int, so
                    // building the archive doesn't throw on an empty value.
                    CEArchive ceArchive = new CEArchive(ceRetVal, CLibraryUtils.ForceInt(ceRetVal.TransactionID, 0), saveComment);
                    ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                }

                // Commit only after both the save and the optional archive have succeeded. A
                // failure in either one reaches the catch and rolls back both.
                cnnTx.Commit();
                return ceRetVal;
            }
            catch (Exception exc)
            {
                // Roll back before rethrowing so no partial save or archive stays pending on the
                // connection.
                cnnTx.Rollback();
                throw exc;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed on every path.
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Deletes StudyUser entity.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser)
        {
            Delete(AuthUserID, appSettings, StudyUser, null);
        }

        /// <summary>
        /// Deletes StudyUser entity with transaction support.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyUser StudyUser, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archive and log before the row is removed, while the entity still holds its last
                // values. Moving the delete above these steps would record a record that no longer
                // exists.
                if (StudyUser.ShouldArchive())
                {
                    // Deletions are always archived with the fixed comment "Deleted" instead of a
                    // caller-supplied one.
                    CEArchive ceArchive = new CEArchive(StudyUser, CLibraryUtils.ForceInt(StudyUser.TransactionID, 0), "Deleted");
                    ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                }

                CLibraryUtils.LogEntity(appSettings, StudyUser, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, StudyUser, @"Deleted\", true, cnnTx);
                // The delete comes last, so an error in archiving or logging rolls back before any
                // row is removed.
                new CDAStudyUser().Delete(AuthUserID, StudyUser, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception exc)
            {
                cnnTx.Rollback();
                throw exc;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Deletes StudyUser entity.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyUsers StudyUsers)
        {
            Delete(AuthUserID, appSettings, StudyUsers, null);
        }

        /// <summary>
        /// Deletes StudyUsers entity with transaction support.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyUsers StudyUsers, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged one at a time, but the rows are removed by a
                // single data-layer call after the loop. If any item fails, nothing in the batch
                // is deleted. With an empty collection the loop does nothing, and the delete and
                // commit still run.
                foreach (CEStudyUser StudyUser in StudyUsers)
                {
                    if (StudyUser.ShouldArchive())
                    {
                        CEArchive ceArchive = new CEArchive(StudyUser, CLibraryUtils.ForceInt(StudyUser.TransactionID, 0), "Deleted");
                        ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, StudyUser, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, StudyUser, @"Deleted\", true, cnnTx);
                }

                new CDAStudyUser().Delete(AuthUserID, StudyUsers, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception exc)
            {
                cnnTx.Rollback();
                throw exc;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Returns a CEStudyUser instance resulting from retrieving the record in the 'StudyUser' table where columns match data in the reference object.
        /// </summary>
        public virtual CEStudyUser GetByPrimaryKey(int AuthUserID, int Study_ID, int User_ID)
        {
            return new CDAStudyUser().GetByPrimaryKey(AuthUserID, Study_ID, User_ID);
        }

        /// <summary>
        /// Returns a CEStudyUser instance resulting from retrieving the record in the 'StudyUser' table where columns match data in the reference object.
        /// </summary>
        public virtual CEStudyUser GetByPrimaryKey(int AuthUserID, int Study_ID, int User_ID, bool Deep_Load)
        {
            return new CDAStudyUser().GetByPrimaryKey(AuthUserID, Study_ID, User_ID);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from retrieving all entities with the specified foreign key(s) corresponding to the reference object.
        /// Note that paging is not implemented, and therefore full set of results will be cached and maintained in memory (potential performance impact).
        /// </summary>
        public virtual CEStudyUsers GetByForeignKey(int AuthUserID, int Study_ID, int User_ID, string FilterID)
        {
            // A sort column of NONE, ascending order, and PageSize and PageNum of 0 are the values
            // the doc comment describes as "no paging": the whole matching set is returned.
            return new CDAStudyUser().GetByForeignKey(AuthUserID, Study_ID, User_ID, FilterID, enColStudyUser.NONE, true, 0, 0);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from retrieving all entities with the specified foreign key(s) corresponding to the reference object.
        /// </summary>
        public virtual CEStudyUsers GetByForeignKey(int AuthUserID, int Study_ID, int User_ID, string FilterID, enColStudyUser SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAStudyUser().GetByForeignKey(AuthUserID, Study_ID, User_ID, FilterID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from the specified search criteria.
        /// </summary>
        public virtual CEStudyUsers GetSearchByForeignKey(int AuthUserID, int Study_ID, int User_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColStudyUser SortColumn, bool SortAscending)
        {
            // The parameter order differs from GetByForeignKey: here paging comes before sorting.
            // Keep that order when forwarding the arguments.
            return new CDAStudyUser().GetSearchByForeignKey(AuthUserID, Study_ID, User_ID, FilterID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from retrieving the all records in the 'StudyUser' table.
        /// </summary>
        public virtual CEStudyUsers GetAll(int AuthUserID)
        {
            return new CDAStudyUser().GetAll(AuthUserID);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from the specified search criteria.
        /// </summary>
        public virtual CEStudyUsers GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAStudyUser().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Returns a CollCEStudyUser instance resulting from the specified search criteria.
        /// </summary>
        public virtual CEStudyUsers GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAStudyUser().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Returns an empty CValidationResult for the CEStudyUser entity.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEStudyUser StudyUser)
        {
            // No rules are checked, so the result holds no errors. Derived services override this
            // to add checks.
            CValidationResult valResult = new CValidationResult();

            return valResult;
        }

        /// <summary>
        /// Returns the executed CEStudyUser entity based on the service action.
        /// </summary>
        public virtual CEStudyUser PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyUser().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Returns the executed list of CEStudyUser entities based on the service action.
        /// </summary>
        public virtual CEStudyUsers PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyUser().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Passing null for the connection leaves the data layer to run the action outside any
            // transaction from the caller.
            return new CDAStudyUser().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyUser().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // Pass cnnTx so the custom action joins a transaction the caller already has open.
            return new CDAStudyUser().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAStudyUser().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
