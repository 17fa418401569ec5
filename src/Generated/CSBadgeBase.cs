/*
 * Exposes badge persistence as a service layer over CDABadge, adding transaction handling and
 * archiving around the data-access calls. Save and both Delete paths share one pattern: obtain a
 * connection transaction through CConnectionTx.GetConnectionTx, run the data write together with
 * its archive and log steps on that transaction, commit, roll back and rethrow on any exception,
 * and close it in finally. The read, search and action methods create a fresh CDABadge and return
 * its result directly, with no transaction step in this class. Every member is virtual, so a
 * derived service can replace any step.
 */
using System;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using System.Web;

namespace Base.Business.Service.Generated
{
    public class CSBadgeBase
    {
        /// <summary>
        /// The shorter Save overloads forward with a null connection and false for deepSave, so all
        /// saving runs through the six-argument version.
        /// </summary>
        public virtual CEBadge Save(int AuthUserID, CEAppSettings appSettings, CEBadge Badge, string saveComment)
        {
            return Save(AuthUserID, appSettings, Badge, saveComment, (CConnectionTx)null, false);
        }
        public virtual CEBadge Save(int AuthUserID, CEAppSettings appSettings, CEBadge Badge, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, Badge, saveComment, (CConnectionTx)null, deepSave);
        }
        public virtual CEBadge Save(int AuthUserID, CEAppSettings appSettings, CEBadge Badge, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, Badge, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Returns the entity produced by CDABadge.Save rather than the one passed in, so callers
        /// should use the returned instance.
        /// </summary>
        public virtual CEBadge Save(int AuthUserID, CEAppSettings appSettings, CEBadge Badge, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
			
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDABadge da = new CDABadge();
				// The archive below is built from this returned entity, so it records the saved
				// state and its TransactionID, not the caller's copy.
				CEBadge newBadge = da.Save(AuthUserID, Badge, cnnTx);
                

                // The archive save runs on the same cnnTx as the badge save, so a failure in
                // either one rolls both back.
                if (newBadge.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(newBadge, CLibraryUtils.ForceInt(newBadge.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }


                
                // Commit Transaction
                cnnTx.Commit();

                return newBadge;
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown while committing, ends here, so neither the
                // save nor its archive is kept.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so the transaction is closed even when a
                // caller supplied it.
                cnnTx.Close();
            }
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEBadge Badge)
        {
            this.Delete(AuthUserID, appSettings, Badge, null);
        }
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEBadge Badge, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archiving and logging happen before the data-access delete because they read the
                // badge while it still exists, and the archive carries the fixed comment
                // "Deleted".
                if (Badge.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(Badge, CLibraryUtils.ForceInt(Badge.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                CLibraryUtils.LogEntity(appSettings, Badge, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, Badge, @"Deleted\", true, cnnTx);

				CDABadge da = new CDABadge();
				da.Delete(AuthUserID, Badge, cnnTx);


                
                // Commit Transaction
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
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEBadges Badges)
        {
            this.Delete(AuthUserID, appSettings, Badges, null);
        }
        /// <summary>
        /// Deletes a whole collection in one transaction: each badge is archived and logged first,
        /// then one data-access call removes them all.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEBadges Badges, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                

                // With an empty collection this loop does nothing, but the data-access delete and
                // the commit still run.
                foreach ( CEBadge Badge in Badges)
                {
                    if (Badge.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(Badge, CLibraryUtils.ForceInt(Badge.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, Badge, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, Badge, @"Deleted\", true, cnnTx);
                }

                CDABadge da = new CDABadge();
                // A single call for the whole collection, so if it throws, the archives already
                // written in the loop are rolled back as well.
                da.Delete(AuthUserID, Badges, cnnTx);


                
                // Commit Transaction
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
        
        public virtual CEBadge GetByPrimaryKey(int AuthUserID, int Badge_ID)
        {
			CDABadge da = new CDABadge();
            return da.GetByPrimaryKey(AuthUserID, Badge_ID);
        }

        /// <summary>
        /// Passes the same arguments to CDABadge as the two-argument overload; Deep_Load is not
        /// forwarded.
        /// </summary>
        public virtual CEBadge GetByPrimaryKey(int AuthUserID, int Badge_ID, bool Deep_Load)
        {
			CDABadge da = new CDABadge();
            return da.GetByPrimaryKey(AuthUserID, Badge_ID);
        }
        
        /// <summary>
        /// Forwards enColBadge.NoColumn, ascending order, and 0 for both page size and page number
        /// to the paged overload.
        /// </summary>
        public virtual CEBadges GetByForeignKey(int AuthUserID, int IsClaimGroup)
        {
			CDABadge da = new CDABadge();
            return da.GetByForeignKey(AuthUserID, IsClaimGroup, enColBadge.NoColumn, true, 0, 0);
        }
        
        public virtual CEBadges GetByForeignKey(int AuthUserID, int IsClaimGroup, enColBadge SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDABadge da = new CDABadge();
            return da.GetByForeignKey(AuthUserID, IsClaimGroup, SortColumn, SortAscending, PageSize, PageNum);
        }

        public virtual CEBadges GetSearchByForeignKey(int AuthUserID, int IsClaimGroup, string Keyword, int PageSize, int PageNum, enColBadge SortColumn, bool SortAscending)
        {
			CDABadge da = new CDABadge();
            return da.GetSearchByForeignKey(AuthUserID, IsClaimGroup, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEBadges GetAll(int AuthUserID)
        {
			CDABadge da = new CDABadge();
            return da.GetAll(AuthUserID);
        }
        
        public virtual CEBadges GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
			CDABadge da = new CDABadge();
            return da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        public virtual CEBadges GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
			CDABadge da = new CDABadge();
            return da.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

		/// <summary>
		/// Returns a new CValidationResult without examining the badge, so every badge passes
		/// unless a derived class overrides this.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEBadge Badge)
		{
			return new CValidationResult();
		}

		#region Service Action Methods
		/// <summary>
		/// The action methods hand the action straight to CDABadge; this class does no commit,
		/// rollback or close for them.
		/// </summary>
		public virtual CEBadge PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionSingle(AuthUserID, action);

		}
		
		public virtual CEBadges PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionMultiple(AuthUserID, action);

		}

		/// <summary>
		/// Passes a null connection to the data layer, while the overload below passes the caller's
		/// cnnTx through unchanged.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);

		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);

		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);

		}
		
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDABadge da = new CDABadge();
			return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);

		}
		#endregion 
    }
}
