/*
 * Provides the service layer for key opinion leader–study records, wrapping the data-access class
 * CDAKeyOpinionLeaderStudy. Save and the Delete overloads get a CConnectionTx and do the
 * data-access work, plus any archiving or logging, on that same object. They then commit, or roll
 * back and rethrow, and close it in finally. Reads, searches and action calls create a fresh
 * CDAKeyOpinionLeaderStudy per call and return its result directly, with no commit or close here.
 * Every member is virtual, so a derived class can replace single steps.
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
    /// Summary description for BusinessCSKeyOpinionLeaderStudyBase
    /// </summary>
    public class CSKeyOpinionLeaderStudyBase
    {
        /// <summary>
        /// Shortest Save overload: forwards with a null cnnTx and deepSave false, leaving the
        /// choice of transaction to the full overload.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy, string saveComment)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderStudy, saveComment, null, false);
        }
        /// <summary>
        /// Forwards with a null cnnTx, keeping the caller's deepSave value.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderStudy, saveComment, null, deepSave);
        }
        /// <summary>
        /// Forwards the caller's cnnTx with deepSave false.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy Save(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, KeyOpinionLeaderStudy, saveComment, cnnTx, false);

        }
        /// <summary>
        /// Every other Save overload ends here. The entity is written first, and the archive copy
        /// is built from the returned entity rather than the argument, so it sees whatever the data
        /// layer set on it, such as TransactionID.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy Save(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {	
            // The argument is replaced by whatever GetConnectionTx returns for it. That object is
            // the one committed or rolled back and then closed below, even when the caller
            // supplied cnnTx.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            { 
                CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
                Base.Business.Entities.CEKeyOpinionLeaderStudy returnValue = dAKeyOpinionLeaderStudy.Save(AuthUserID, KeyOpinionLeaderStudy, cnnTx);

                // ShouldArchive on the saved entity decides whether an archive is written. When it
                // is true, CSArchive saves it on the same cnnTx, so a failure there rolls back the
                // entity write as well.
                if (returnValue.ShouldArchive())
                {
                    // TransactionID goes through CLibraryUtils.ForceInt to give the int that the
                    // CEArchive constructor takes. saveComment is stored in the archive, while
                    // CSArchive.Save itself gets an empty comment.
                    CEArchive newArchive = new CEArchive(returnValue, CLibraryUtils.ForceInt(returnValue.TransactionID), saveComment);
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }

                // Reached only after both the entity write and any archive save succeed.
                cnnTx.Commit();
                return returnValue;
            }
            catch (Exception ex)
            {
                // Any failure in the write or the archive step undoes both before the exception
                // goes back to the caller.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {   
                // Runs after either Commit or Rollback, so the transaction object is closed on
                // success and on failure.
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Forwards with a null cnnTx, so the next overload gets its transaction from
        /// GetConnectionTx.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings,
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderStudy, (CConnectionTx)null);
        }
        /// <summary>
        /// Deletes one entity in one transaction. The order is: a "Deleted" archive when
        /// ShouldArchive is true, then the log entries, then the data-access delete, all before a
        /// single Commit.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy, CConnectionTx cnnTx)
        {		
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            { 
                // Archiving reads the argument itself, since a delete returns no entity. The
                // archive is written while the record still exists.
                if (KeyOpinionLeaderStudy.ShouldArchive())
                {
                    CEArchive newArchive = new CEArchive(KeyOpinionLeaderStudy, CLibraryUtils.ForceInt(KeyOpinionLeaderStudy.TransactionID), "Deleted");
                    newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                }	

                // LogEntity receives appSettings but no cnnTx, while LogArchives below runs on
                // cnnTx. Both use the same Deleted\ label.
                CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderStudy, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderStudy, @"Deleted\", true, cnnTx);

                CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
                // Deleting last means an exception in the archive or log steps stops the delete.
                // An exception here rolls back the archive save, because both share cnnTx.
                dAKeyOpinionLeaderStudy.Delete(AuthUserID, KeyOpinionLeaderStudy, cnnTx);	

                cnnTx.Commit();
            }
            catch(Exception ex)
            {
                // Reverses the archive save and the delete together.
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
                        Base.Business.Entities.CEKeyOpinionLeaderStudys KeyOpinionLeaderStudys)
        {
            Delete(AuthUserID, appSettings, KeyOpinionLeaderStudys, (CConnectionTx)null);
        }
        /// <summary>
        /// Bulk delete in one transaction: each item is archived and logged in turn, then one
        /// data-access call removes the whole collection. An exception for any item rolls back the
        /// work for all of them. An empty collection skips the loop, but the data-access Delete and
        /// Commit still run.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, 
                        Base.Business.Entities.CEKeyOpinionLeaderStudys KeyOpinionLeaderStudys, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try 
            {
                // ShouldArchive is checked per item, so only some items may get a "Deleted"
                // archive, while every item is logged.
                foreach (Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy in KeyOpinionLeaderStudys)
                {
                    if (KeyOpinionLeaderStudy.ShouldArchive())
                    {
                        CEArchive newArchive = new CEArchive(KeyOpinionLeaderStudy, CLibraryUtils.ForceInt(KeyOpinionLeaderStudy.TransactionID), "Deleted");
                        newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderStudy, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderStudy, @"Deleted\", true, cnnTx);
                }	

                CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
                // The whole collection is passed at once, after the loop. Removal therefore
                // happens only once every item has been archived and logged.
                dAKeyOpinionLeaderStudy.Delete(AuthUserID, KeyOpinionLeaderStudys, cnnTx);	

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
        /// Looks up one record by the two-part key of KeyOpinionLeader_ID and Study_ID.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy GetByPrimaryKey(int AuthUserID, 
                                                int KeyOpinionLeader_ID, int Study_ID)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Study_ID);
        }

        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy GetByPrimaryKey(int AuthUserID, 
                                                int KeyOpinionLeader_ID, int Study_ID, bool Deep_Load)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Study_ID);
        }

        /// <summary>
        /// Fills in SortColumn None, SortAscending true, and zero for PageSize and PageNum before
        /// calling the data layer. What those zeros mean is decided there.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetByForeignKey(int AuthUserID, 
                                                        int KeyOpinionLeader_ID, int Study_ID, 
                                                        string FilterID)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, Study_ID, FilterID, Base.Business.Entities.enColKeyOpinionLeaderStudy.None, true, 0, 0);
        }

        /// <summary>
        /// Same query with caller-chosen sorting and paging, passed through in the same order.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetByForeignKey(int AuthUserID, 
                                                        int KeyOpinionLeader_ID, int Study_ID, 
                                                        string FilterID, 
                                                        Base.Business.Entities.enColKeyOpinionLeaderStudy SortColumn, 
                                                        bool SortAscending, 
                                                        int PageSize, int PageNum)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, Study_ID, FilterID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// The parameter order differs from GetByForeignKey: Keyword, PageSize and PageNum come
        /// before SortColumn and SortAscending. The data-layer call keeps that order.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetSearchByForeignKey(int AuthUserID, 
                                                            int KeyOpinionLeader_ID, int Study_ID, 
                                                            string FilterID, 
                                            string Keyword, 
                                            int PageSize, int PageNum,
                                            Base.Business.Entities.enColKeyOpinionLeaderStudy SortColumn, 
                                            bool SortAscending)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetSearchByForeignKey(AuthUserID, KeyOpinionLeader_ID, Study_ID, FilterID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        /// <summary>
        /// Like the other reads, this returns the data layer's result as is, with no transaction
        /// handling here.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetAll(int AuthUserID)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetAll(AuthUserID);
        }
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// TopNum and Keyword are passed through unchanged.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        /// <summary>
        /// Returns a newly constructed CValidationResult without adding anything to it. Because the
        /// method is virtual, a derived class can supply real checks.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, 
                                        Base.Business.Entities.CEKeyOpinionLeaderStudy KeyOpinionLeaderStudy)
        {
            CValidationResult returnValue = new CValidationResult();
            return returnValue;
        }

        /// <summary>
        /// Single and Multiple differ only in which data-access method they call and whether one
        /// entity or a collection comes back.
        /// </summary>
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudy PerformActionSingle(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionSingle(AuthUserID, action);
        }
        public virtual Base.Business.Entities.CEKeyOpinionLeaderStudys PerformActionMultiple(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionMultiple(AuthUserID, action);
        }
        /// <summary>
        /// This overload has no cnnTx parameter, so it passes null to the data layer, which then
        /// decides which connection to use.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, 
                                                                CEAppSettings appSettings, 
                                                                Welravia.Library.Entities.IServiceAction action)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, 
                                                                        CEAppSettings appSettings, 
                                                                        Welravia.Library.Entities.IServiceAction action)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// Passes the caller's cnnTx through untouched. Unlike Save and Delete, it calls neither
        /// GetConnectionTx nor Commit nor Close, so the caller keeps control of that transaction.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, 
        CConnectionTx cnnTx)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        /// <summary>
        /// Collection counterpart of the overload above, with the same untouched cnnTx handling.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, 
        CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            CDAKeyOpinionLeaderStudy dAKeyOpinionLeaderStudy = new CDAKeyOpinionLeaderStudy();
            return dAKeyOpinionLeaderStudy.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
