/*
 * Provides the service layer for role ranking records, routing every call to the data-access class
 * CDARoleRanking. Writes and deletes get a CConnectionTx from GetConnectionTx and perform the data
 * change and any archive or log steps on it. They then commit, or roll back and rethrow, and close
 * it in finally. Queries and action calls build a new CDARoleRanking each time and return its
 * result without any transaction handling here. Records are keyed by the single value Role_ID.
 */
using System;
using Welravia.Web.Utils;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Summary description for BusinessCSRoleRankingBase
    /// </summary>
    public class CSRoleRankingBase
    {
        /// <summary>
        /// Forwards with a null cnnTx and deepSave false to the full Save.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CERoleRanking RoleRanking, string saveComment)
        {
            return Save(AuthUserID, appSettings, RoleRanking, saveComment, null, false);
        }
        /// <summary>
        /// Forwards with a null cnnTx, keeping deepSave.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CERoleRanking RoleRanking, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, RoleRanking, saveComment, null, deepSave);
        }
        /// <summary>
        /// Forwards the caller's cnnTx with deepSave false.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CERoleRanking RoleRanking, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, RoleRanking, saveComment, cnnTx, false);
        }
        /// <summary>
        /// All Save overloads end here. The archive is built from what CDARoleRanking.Save returns,
        /// so it reflects values such as TransactionID as they stand after the write.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking Save(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CERoleRanking RoleRanking, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {	
            // The object returned here, not necessarily the one passed in, is what this method
            // commits or rolls back and finally closes.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            { 
                CDARoleRanking dARoleRanking = new CDARoleRanking();
                Base.Business.Entities.CERoleRanking returnValue = dARoleRanking.Save(AuthUserID, RoleRanking, cnnTx);

                // ShouldArchive on the saved entity decides whether an archive is written. Because
                // the archive save shares cnnTx with the entity write, either both are kept or
                // both are rolled back.
                if (returnValue.ShouldArchive())
                {
                    // ForceInt turns TransactionID into the int the CEArchive constructor expects.
                    // The caller's saveComment goes into the archive, while CSArchive.Save
                    // receives an empty string.
                    CEArchive newArchive = new CEArchive(returnValue, CLibraryUtils.ForceInt(returnValue.TransactionID), saveComment);
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }

                cnnTx.Commit();
                return returnValue;
            }
            catch (Exception ex)
            {
                // Undoes the write and any archive together, then rethrows.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {   
                // Closes the transaction object after either outcome.
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Forwards with a null cnnTx.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CERoleRanking RoleRanking)
        {
            Delete(AuthUserID, appSettings, RoleRanking, (CConnectionTx)null);
        }
        /// <summary>
        /// Removes one role ranking: the archive comes first when ShouldArchive is true, then
        /// logging, then the data-access delete, with a single Commit at the end.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CERoleRanking RoleRanking, CConnectionTx cnnTx)
        {		
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            { 
                // Reads ShouldArchive and TransactionID from the argument, since nothing is
                // returned by a delete. The archive is saved before the record is removed.
                if (RoleRanking.ShouldArchive())
                {
                    CEArchive newArchive = new CEArchive(RoleRanking, CLibraryUtils.ForceInt(RoleRanking.TransactionID), "Deleted");
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }	

                // Only LogArchives is given cnnTx; LogEntity gets appSettings and the Deleted\
                // label.
                CLibraryUtils.LogEntity(appSettings, RoleRanking, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, RoleRanking, @"Deleted\", true, cnnTx);

                CDARoleRanking dARoleRanking = new CDARoleRanking();
                // An exception here rolls back the archive saved above on the same cnnTx. An
                // exception in an earlier step stops the delete from being reached.
                dARoleRanking.Delete(AuthUserID, RoleRanking, cnnTx);	

                cnnTx.Commit();
            }
            catch(Exception ex)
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
        /// Forwards the collection with a null cnnTx.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CERoleRankings RoleRankings)
        {
            Delete(AuthUserID, appSettings, RoleRankings, (CConnectionTx)null);
        }
        /// <summary>
        /// Deletes a collection inside one transaction. Items are archived and logged one by one,
        /// then a single data-access call removes the whole collection. A failure on any item rolls
        /// back everything.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CERoleRankings RoleRankings, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            {
                foreach (Base.Business.Entities.CERoleRanking RoleRanking in RoleRankings)
                {
                    // Each item is checked separately, so archiving can differ from item to item,
                    // while logging runs for every item.
                    if (RoleRanking.ShouldArchive())
                    {
                        CEArchive newArchive = new CEArchive(RoleRanking, CLibraryUtils.ForceInt(RoleRanking.TransactionID), "Deleted");
                        newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, RoleRanking, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RoleRanking, @"Deleted\", true, cnnTx);
                }	

                CDARoleRanking dARoleRanking = new CDARoleRanking();
                // Called once with the full collection after the loop. With an empty collection
                // the loop does nothing, but this call and Commit still happen.
                dARoleRanking.Delete(AuthUserID, RoleRankings, cnnTx);	

                cnnTx.Commit();
            }
            catch(Exception ex)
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
        /// Looks up one role ranking by Role_ID.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking GetByPrimaryKey(int AuthUserID, 
                                                int Role_ID)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetByPrimaryKey(AuthUserID, Role_ID);
        }

        public virtual Base.Business.Entities.CERoleRanking GetByPrimaryKey(int AuthUserID, 
                                                int Role_ID, bool Deep_Load)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetByPrimaryKey(AuthUserID, Role_ID);
        }

        public virtual Base.Business.Entities.CERoleRankings GetByForeignKey(int AuthUserID, 
                                                        int Role_ID)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            // Supplies SortColumn None, SortAscending true, and zero PageSize and PageNum. The
            // data layer interprets those values.
            return dARoleRanking.GetByForeignKey(AuthUserID, Role_ID, Base.Business.Entities.enColRoleRanking.None, true, 0, 0);
        }

        /// <summary>
        /// Passes the caller's sort and paging choices through in the same order.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRankings GetByForeignKey(int AuthUserID, 
                                                        int Role_ID, 
                                                        Base.Business.Entities.enColRoleRanking SortColumn, 
                                                        bool SortAscending, 
                                                        int PageSize, int PageNum)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetByForeignKey(AuthUserID, Role_ID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Keyword, PageSize and PageNum precede SortColumn and SortAscending here, unlike
        /// GetByForeignKey. The call keeps that order.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRankings GetSearchByForeignKey(int AuthUserID, 
                                                            int Role_ID, 
                                            string Keyword, 
                                            int PageSize, int PageNum,
                                            Base.Business.Entities.enColRoleRanking SortColumn, 
                                            bool SortAscending)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetSearchByForeignKey(AuthUserID, Role_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual Base.Business.Entities.CERoleRankings GetAll(int AuthUserID)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetAll(AuthUserID);
        }
        public virtual Base.Business.Entities.CERoleRankings GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Keyword and TopNum go to the data layer unchanged.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRankings GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Returns a new CValidationResult with nothing added. Being virtual, it can be overridden
        /// to add checks.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, 
                                        Base.Business.Entities.CERoleRanking RoleRanking)
        {
            CValidationResult returnValue = new CValidationResult();
            return returnValue;
        }

        /// <summary>
        /// PerformActionSingle and PerformActionMultiple differ only in the data-access method
        /// called and in returning one entity or a collection.
        /// </summary>
        public virtual Base.Business.Entities.CERoleRanking PerformActionSingle(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionSingle(AuthUserID, action);
        }
        public virtual Base.Business.Entities.CERoleRankings PerformActionMultiple(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionMultiple(AuthUserID, action);
        }
        /// <summary>
        /// With no cnnTx parameter, this overload passes null through, leaving the connection
        /// choice to the data layer.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, 
                                                                CEAppSettings appSettings, 
                                                                Welravia.Library.Entities.IServiceAction action)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, 
                                                                        CEAppSettings appSettings, 
                                                                        Welravia.Library.Entities.IServiceAction action)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// The caller's cnnTx goes straight through. Nothing here commits or closes it, so the
        /// caller stays responsible for that transaction.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, 
        CConnectionTx cnnTx)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            CDARoleRanking dARoleRanking = new CDARoleRanking();
            return dARoleRanking.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
