/*
 * Provides the service layer for study-platform link entities, identified by a Study_ID and
 * Platform_ID pair, on top of CDAStudyPlatform and CSArchive. Save and both Delete paths share one
 * pattern: get a CConnectionTx, write the entity and any archive record on it, commit, or roll
 * back and rethrow on an exception, then close it in a finally block. Lookups, searches and
 * PerformAction calls go straight to a new data-access instance per call. Overloads with fewer
 * arguments default the transaction to null and deepSave to false. The class holds no fields, so
 * calls are independent.
 */
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
namespace Base.Business.Service.Generated 
{
    /// <summary>
    /// All members are virtual, letting a derived class change any save, delete or lookup step.
    /// </summary>
    public class CSStudyPlatformBase
    {
        /// <summary>
        /// This overload and the next two forward to the six-argument Save, filling null for cnnTx
        /// and false for deepSave.
        /// </summary>
        public virtual CEStudyPlatform Save(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform, string saveComment)
        {
            return Save(AuthUserID, appSettings, StudyPlatform, saveComment, null, false);
        }

        public virtual CEStudyPlatform Save(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, StudyPlatform, saveComment, null, deepSave);
        }

        public virtual CEStudyPlatform Save(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, StudyPlatform, saveComment, cnnTx, false);
        }

        public virtual CEStudyPlatform Save(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The commit, rollback and close below use the object returned here, so a null
            // argument from a shorter overload is not used directly.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
            try
            {
                // The archive decision and TransactionID come from the entity the data-access save
                // returns, so fields set during the save are captured in the archive.
                CEStudyPlatform studyplatform = new CDAStudyPlatform().Save(AuthUserID, StudyPlatform, cnnTx);
                if (studyplatform.ShouldArchive())
                {
                    // saveComment is recorded in the archive, TransactionID is converted by
                    // ForceInt with 0 as the fallback argument, and the archive save receives an
                    // empty comment plus the same cnnTx.
                    CEArchive archive = new CEArchive(studyplatform, CLibraryUtils.ForceInt(studyplatform.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Commit only happens after both the entity save and any archive save return
                // normally.
                cnnTx.Commit();
                return studyplatform;
            }
            catch (System.Exception e)
            {
                // An exception from either step rolls back and is rethrown; the close in finally
                // still runs.
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();
            }
        }

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform)
		{
			Delete(AuthUserID, appSettings, StudyPlatform, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyPlatform StudyPlatform, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                // The archive is written from the caller's entity before anything is deleted,
                // using the fixed comment "Deleted".
                if (StudyPlatform.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(StudyPlatform, CLibraryUtils.ForceInt(StudyPlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Logging happens before the delete so the record is still present; the verbatim
                // tag ends in a backslash.
                CLibraryUtils.LogEntity(appSettings, StudyPlatform, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, StudyPlatform, @"Deleted\", true, cnnTx);
				// The delete runs last, so a failure here rolls back the transaction that the
				// archive and log-archive calls shared.
				new CDAStudyPlatform().Delete(AuthUserID, StudyPlatform, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (System.Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyPlatforms StudyPlatforms)
        {
            Delete(AuthUserID, appSettings, StudyPlatforms, null);
        }
        
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEStudyPlatforms StudyPlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged individually, then the collection is deleted in
                // one data-access call. With an empty collection the loop is skipped and Delete
                // and Commit still run.
                foreach(CEStudyPlatform StudyPlatform in StudyPlatforms)
                {
                    if (StudyPlatform.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(StudyPlatform, CLibraryUtils.ForceInt(StudyPlatform.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, StudyPlatform, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, StudyPlatform, @"Deleted\", true, cnnTx);
                }
                new CDAStudyPlatform().Delete(AuthUserID, StudyPlatforms, cnnTx);
                cnnTx.Commit();
                return;
            }
            catch (System.Exception e)
            {
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();
            }
        }

		/// <summary>
		/// The key is composite, so both Study_ID and Platform_ID are needed to fetch one row.
		/// </summary>
		public virtual CEStudyPlatform GetByPrimaryKey(int AuthUserID, int Study_ID, int Platform_ID)
        {
			return new CDAStudyPlatform().GetByPrimaryKey(AuthUserID, Study_ID, Platform_ID);
        }
        
        public virtual CEStudyPlatform GetByPrimaryKey(int AuthUserID, int Study_ID, int Platform_ID, bool Deep_Load)
		{
			return new CDAStudyPlatform().GetByPrimaryKey(AuthUserID, Study_ID, Platform_ID);
		}
       
		public virtual CEStudyPlatforms GetByForeignKey(int AuthUserID, int Study_ID, int Platform_ID, string FilterID)
        {
			// Passes 0 for the sort column (implicitly converted to the enum), true for ascending,
			// and 0 for page size and page number, leaving their meaning to the data-access class.
			return new CDAStudyPlatform().GetByForeignKey(AuthUserID, Study_ID, Platform_ID, FilterID, 0, true, 0, 0);
        }

        public virtual CEStudyPlatforms GetByForeignKey(int AuthUserID, int Study_ID, int Platform_ID, string FilterID, enColStudyPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAStudyPlatform().GetByForeignKey(AuthUserID, Study_ID, Platform_ID, FilterID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Paging arguments precede the sort column here, the reverse of GetByForeignKey, and are
		/// forwarded in that order.
		/// </summary>
		public virtual CEStudyPlatforms GetSearchByForeignKey(int AuthUserID, int Study_ID, int Platform_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColStudyPlatform SortColumn, bool SortAscending)
		{
			return new CDAStudyPlatform().GetSearchByForeignKey(AuthUserID, Study_ID, Platform_ID, FilterID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

        public virtual CEStudyPlatforms GetAll(int AuthUserID)
        {
			return new CDAStudyPlatform().GetAll(AuthUserID);
        }
        
		public virtual CEStudyPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			return new CDAStudyPlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		/// <summary>
		/// Limits results by a TopNum count rather than the PageSize and PageNum pair used by
		/// GetSearch.
		/// </summary>
		public virtual CEStudyPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{	
			return new CDAStudyPlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
        
        /// <summary>
        /// Builds a default CValidationResult without examining the entity; an override can supply
        /// real rules.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEStudyPlatform StudyPlatform)
        {
            return new CValidationResult();
        }

        /// <summary>
        /// The IServiceAction is forwarded unchanged to the data-access class, returning a typed
        /// entity here and a typed collection from the next method.
        /// </summary>
        public virtual CEStudyPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyPlatform().PerformActionSingle(AuthUserID, action);
        }
        public virtual CEStudyPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyPlatform().PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// These two Custom overloads pass null as the transaction, while the pair below forward
        /// the caller's cnnTx.
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyPlatform().PerformActionSingleCustom(AuthUserID, action, null);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAStudyPlatform().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAStudyPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAStudyPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
	}
}
