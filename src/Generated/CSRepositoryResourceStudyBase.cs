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
    /// Service for RepositoryResourceStudy links between a repository resource and a study. The
    /// write methods share one CConnectionTx across the data-layer call, the archive row and the
    /// deletion logs, so all of them are committed or rolled back as one unit.
    /// </summary>
    public class CSRepositoryResourceStudyBase
    {
        /// <summary>
        /// Saves a RepositoryResourceStudy entity.
        /// </summary>
        public virtual CERepositoryResourceStudy Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy, string saveComment)
        {
            return Save(AuthUserID, appSettings, RepositoryResourceStudy, saveComment, null, false);
        }

        /// <summary>
        /// Saves a RepositoryResourceStudy entity.
        /// </summary>
        public virtual CERepositoryResourceStudy Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, RepositoryResourceStudy, saveComment, null, deepSave);
        }

        /// <summary>
        /// Saves a RepositoryResourceStudy entity with transaction support.
        /// </summary>
        public virtual CERepositoryResourceStudy Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, RepositoryResourceStudy, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Saves a RepositoryResourceStudy entity with transaction support.
        /// </summary>
        public virtual CERepositoryResourceStudy Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Replace the argument with the result of GetConnectionTx. Everything below uses this
            // value, so the commit, rollback and close act on the same connection the writes used.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Archive what the data layer returns, so the snapshot and its TransactionID show
                // the row as stored after the save.
                CERepositoryResourceStudy ceRetVal = new CDARepositoryResourceStudy().Save(AuthUserID, RepositoryResourceStudy, cnnTx);
                if (ceRetVal.ShouldArchive())
                {
                    // ForceInt turns a TransactionID that can't be read as an int into 0, so
                    // building the archive doesn't fail on it.
                    CEArchive ceArchive = new CEArchive(ceRetVal, CLibraryUtils.ForceInt(ceRetVal.TransactionID, 0), saveComment);
                    ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                }

                // Commit only once both the save and the archive are done. An exception in either
                // one reaches the catch and undoes both.
                cnnTx.Commit();
                return ceRetVal;
            }
            catch (Exception exc)
            {
                // Roll back before rethrowing so the failed work isn't left pending on the
                // connection.
                cnnTx.Rollback();
                throw exc;
            }
            finally
            {
                // Runs on every path, including after a rollback, so the connection is always
                // closed.
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Deletes RepositoryResourceStudy entity.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy)
        {
            Delete(AuthUserID, appSettings, RepositoryResourceStudy, null);
        }

        /// <summary>
        /// Deletes RepositoryResourceStudy entity with transaction support.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudy RepositoryResourceStudy, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archive and log first, while the entity still describes the existing row. The
                // delete is the last write, so an earlier failure rolls back before anything is
                // removed.
                if (RepositoryResourceStudy.ShouldArchive())
                {
                    // Delete archives always carry the fixed comment "Deleted".
                    CEArchive ceArchive = new CEArchive(RepositoryResourceStudy, CLibraryUtils.ForceInt(RepositoryResourceStudy.TransactionID, 0), "Deleted");
                    ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                }

                // The "Deleted\" tag is passed to both the entity log and the archive log, so the
                // two logs file the removal under the same label.
                CLibraryUtils.LogEntity(appSettings, RepositoryResourceStudy, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceStudy, @"Deleted\", true, cnnTx);
                new CDARepositoryResourceStudy().Delete(AuthUserID, RepositoryResourceStudy, cnnTx);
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
        /// Deletes RepositoryResourceStudy entity.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudys RepositoryResourceStudys)
        {
            Delete(AuthUserID, appSettings, RepositoryResourceStudys, null);
        }

        /// <summary>
        /// Deletes RepositoryResourceStudys entity with transaction support.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceStudys RepositoryResourceStudys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archive and log each link one by one, then remove the whole collection in a
                // single data-layer call. A failure on any item rolls back the entire batch. An
                // empty collection skips the loop but still reaches the delete and the commit.
                foreach (CERepositoryResourceStudy RepositoryResourceStudy in RepositoryResourceStudys)
                {
                    if (RepositoryResourceStudy.ShouldArchive())
                    {
                        CEArchive ceArchive = new CEArchive(RepositoryResourceStudy, CLibraryUtils.ForceInt(RepositoryResourceStudy.TransactionID, 0), "Deleted");
                        ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, RepositoryResourceStudy, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceStudy, @"Deleted\", true, cnnTx);
                }

                new CDARepositoryResourceStudy().Delete(AuthUserID, RepositoryResourceStudys, cnnTx);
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
        /// Returns a CERepositoryResourceStudy instance resulting from retrieving the record in the 'RepositoryResourceStudy' table where columns match data in the reference object.
        /// </summary>
        public virtual CERepositoryResourceStudy GetByPrimaryKey(int AuthUserID, int Study_ID)
        {
            // This lookup takes Study_ID as its only key, while the foreign-key queries below take
            // both Resource_ID and Study_ID.
            return new CDARepositoryResourceStudy().GetByPrimaryKey(AuthUserID, Study_ID);
        }

        /// <summary>
        /// Returns a CERepositoryResourceStudy instance resulting from retrieving the record in the 'RepositoryResourceStudy' table where columns match data in the reference object.
        /// </summary>
        public virtual CERepositoryResourceStudy GetByPrimaryKey(int AuthUserID, int Study_ID, bool Deep_Load)
        {
            return new CDARepositoryResourceStudy().GetByPrimaryKey(AuthUserID, Study_ID);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from retrieving all entities with the specified foreign key(s) corresponding to the reference object.
        /// Note that paging is not implemented, and therefore full set of results will be cached and maintained in memory (potential performance impact).
        /// </summary>
        public virtual CERepositoryResourceStudys GetByForeignKey(int AuthUserID, int Resource_ID, int Study_ID, string FilterID)
        {
            // A sort column of NONE, ascending order, and PageSize and PageNum of 0 are the values
            // the doc comment describes as "no paging": every matching row is returned and held in
            // memory.
            return new CDARepositoryResourceStudy().GetByForeignKey(AuthUserID, Resource_ID, Study_ID, FilterID, enColRepositoryResourceStudy.NONE, true, 0, 0);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from retrieving all entities with the specified foreign key(s) corresponding to the reference object.
        /// </summary>
        public virtual CERepositoryResourceStudys GetByForeignKey(int AuthUserID, int Resource_ID, int Study_ID, string FilterID, enColRepositoryResourceStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDARepositoryResourceStudy().GetByForeignKey(AuthUserID, Resource_ID, Study_ID, FilterID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from the specified search criteria.
        /// </summary>
        public virtual CERepositoryResourceStudys GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Study_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceStudy SortColumn, bool SortAscending)
        {
            // Paging arguments come before the sort arguments here, the reverse of
            // GetByForeignKey. Swapping them would still compile if the types happened to match,
            // so keep the order exact.
            return new CDARepositoryResourceStudy().GetSearchByForeignKey(AuthUserID, Resource_ID, Study_ID, FilterID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from retrieving the all records in the 'RepositoryResourceStudy' table.
        /// </summary>
        public virtual CERepositoryResourceStudys GetAll(int AuthUserID)
        {
            return new CDARepositoryResourceStudy().GetAll(AuthUserID);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from the specified search criteria.
        /// </summary>
        public virtual CERepositoryResourceStudys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDARepositoryResourceStudy().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Returns a CollCERepositoryResourceStudy instance resulting from the specified search criteria.
        /// </summary>
        public virtual CERepositoryResourceStudys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDARepositoryResourceStudy().GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Returns an empty CValidationResult for the CERepositoryResourceStudy entity.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourceStudy RepositoryResourceStudy)
        {
            // Returns a result with no errors because no rules are checked. Derived services
            // override this to add checks.
            CValidationResult valResult = new CValidationResult();

            return valResult;
        }

        /// <summary>
        /// Returns the executed CERepositoryResourceStudy entity based on the service action.
        /// </summary>
        public virtual CERepositoryResourceStudy PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARepositoryResourceStudy().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Returns the executed list of CERepositoryResourceStudy entities based on the service action.
        /// </summary>
        public virtual CERepositoryResourceStudys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARepositoryResourceStudy().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // A null connection means the custom action doesn't join any transaction from the
            // caller.
            return new CDARepositoryResourceStudy().PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDARepositoryResourceStudy().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // Forwards cnnTx so the custom action commits or rolls back together with the caller's
            // other work.
            return new CDARepositoryResourceStudy().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// This method is user defined.
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDARepositoryResourceStudy().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
