/*
 * Service layer for CEClaimPlatform records, each keyed by a Claim_ID and Platform_ID pair,
 * sitting between callers and CDAClaimPlatform. Save and both Delete paths run inside one
 * CConnectionTx. They write CEArchive records through CSArchive when the entity's ShouldArchive
 * says so, then either commit, or roll back and rethrow, and in every case close the connection.
 * The short overloads only fill in a null transaction and a false deepSave and forward to the full
 * ones. Reads, searches and the PerformAction calls create a fresh CDAClaimPlatform each time and
 * return its result unchanged, with no transaction handling here.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Base;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Every member is virtual and the class holds no fields, so a derived service can override
    /// single steps while the rest keeps forwarding to the data-access class.
    /// </summary>
    public class CSClaimPlatformBase {

        public virtual CEClaimPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform, string saveComment)
        {
            // Passes null for cnnTx and false for deepSave, so the full overload gets its
            // connection from CConnectionTx.GetConnectionTx(null).
            return Save(AuthUserID, appSettings, ClaimPlatform, saveComment, null, false);
        }

        // Made virtual for derived classes
        public virtual CEClaimPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, ClaimPlatform, saveComment, null, deepSave);
        }

        public virtual CEClaimPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, ClaimPlatform, saveComment, cnnTx, false);
        }

        // Made virtual for derived classes
        public virtual CEClaimPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Whatever cnnTx was passed, including null, is replaced by what GetConnectionTx
            // returns. The Commit, Rollback and Close below all act on that object, whether or not
            // the caller supplied it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // The entity handed back by the data layer, not the input, is what gets archived
                // and returned, so any values the save fills in appear in the archive record.
                CEClaimPlatform ClaimPlatformOut = new CDAClaimPlatform().Save(AuthUserID, ClaimPlatform, cnnTx);
                // Archiving is decided per entity; when ShouldArchive is false, only the
                // data-access save is committed.
                if (ClaimPlatformOut.ShouldArchive())
	        	{
                    // TransactionID goes through CLibraryUtils.ForceInt with 0 as its second
                    // argument, and saveComment becomes the archive's comment. The archive save
                    // uses the same cnnTx, so it commits or rolls back together with the row.
                    CEArchive archive = new CEArchive(ClaimPlatformOut, CLibraryUtils.ForceInt(ClaimPlatformOut.TransactionID, 0), saveComment);
                    new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                }
                
                // Commit comes only after both the row and its archive are written; a throw in
                // either skips it and reaches the Rollback below.
                cnnTx.Commit();
                return ClaimPlatformOut;
            }
            catch (Exception e)
            {
                //rollback
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                // Runs after Commit, or after Rollback and the rethrow, so the connection is
                // closed on both paths.
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform)
        {
            // Delegates with a null transaction, as the Save overloads do.
            Delete(AuthUserID, appSettings, ClaimPlatform, null);
        }


        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimPlatform ClaimPlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Here the archive is taken from the entity as passed in, before deletion, with
                // the fixed comment "Deleted" instead of a caller comment.
                if (ClaimPlatform.ShouldArchive())
	        	{
                    CEArchive archive = new CEArchive(ClaimPlatform, CLibraryUtils.ForceInt(ClaimPlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                }
                // Logging happens before the data-access delete, so the entity is still intact for
                // LogEntity and for LogArchives with its true flag. A failure in either rolls back
                // the archive written above.
                CLibraryUtils.LogEntity(appSettings, ClaimPlatform, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, ClaimPlatform, @"Deleted\", true, cnnTx);

                // The row is removed last; if this call throws, the archive and log calls that
                // used cnnTx are rolled back with it.
                new CDAClaimPlatform().Delete(AuthUserID, ClaimPlatform, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception e)
            {
                //rollback
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimPlatforms ClaimPlatforms)
        {
            Delete(AuthUserID, appSettings, ClaimPlatforms, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClaimPlatforms ClaimPlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged one by one, but the rows go in a single
                // CDAClaimPlatform.Delete call for the whole collection afterwards. For an empty
                // collection the loop does nothing, and that Delete still runs with the empty
                // collection before Commit.
                foreach (CEClaimPlatform ClaimPlatform in ClaimPlatforms)
                {
                    if (ClaimPlatform.ShouldArchive())
	        	    {
                        CEArchive archive = new CEArchive(ClaimPlatform, CLibraryUtils.ForceInt(ClaimPlatform.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, ClaimPlatform, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, ClaimPlatform, @"Deleted\", true, cnnTx);
                }
                new CDAClaimPlatform().Delete(AuthUserID, ClaimPlatforms, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception e)
            {
                //Something went wrong! Undo everything!
                cnnTx.Rollback();
                throw e; //Rethrow e so that it bubbles up
            }
            finally
            {
                cnnTx.Close();
            }
        }
        //+GeneratePrimaryKeyGetBySP
        public virtual CEClaimPlatform GetByPrimaryKey(int AuthUserID, int Claim_ID, int Platform_ID ) 
        {
            // Claim_ID and Platform_ID together form the key; both are passed straight through.
            return new CDAClaimPlatform().GetByPrimaryKey(AuthUserID, Claim_ID, Platform_ID );
        }

        // Made virtual for derived classes
        public virtual CEClaimPlatform GetByPrimaryKey(int AuthUserID, int Claim_ID, int Platform_ID , bool Deep_Load) 
        {
            // Deep_Load is not forwarded, so this returns exactly what the three-argument overload
            // returns.
            return new CDAClaimPlatform().GetByPrimaryKey(AuthUserID, Claim_ID, Platform_ID );
        }
		//-GeneratePrimaryKeyGetBySP


		//+GenerateForeignKeyGetBySP
        public virtual CEClaimPlatforms GetByForeignKey(int AuthUserID, int Claim_ID, int Platform_ID ) 
        {
            // Fills in enColClaimPlatform.None, SortAscending true, and a PageSize and PageNum of
            // 0; what those zeros mean for paging is decided in CDAClaimPlatform.
            return new CDAClaimPlatform().GetByForeignKey(AuthUserID, Claim_ID, Platform_ID, enColClaimPlatform.None, true, 0, 0);
        }

        public virtual CEClaimPlatforms GetByForeignKey(int AuthUserID, int Claim_ID, int Platform_ID , enColClaimPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAClaimPlatform().GetByForeignKey(AuthUserID, Claim_ID, Platform_ID , SortColumn, SortAscending, PageSize, PageNum);
        }
        //-GenerateForeignKeyGetBySP

		//+GenerateForeignKeySearchBySP
        public virtual CEClaimPlatforms GetSearchByForeignKey(int AuthUserID, int Claim_ID, int Platform_ID , string Keyword,int PageSize, int PageNum, enColClaimPlatform SortColumn, bool SortAscending)
        {
            // PageSize and PageNum come before SortColumn and SortAscending here, the reverse of
            // GetByForeignKey, and the call passes them on in that same order.
            return new CDAClaimPlatform().GetSearchByForeignKey(AuthUserID, Claim_ID, Platform_ID , Keyword,PageSize, PageNum, SortColumn, SortAscending);
        }
        //-GenerateForeignKeySearchBySP

        //+GenerateGetAllSearchTopTS
        public virtual CEClaimPlatforms GetAll(int AuthUserID)
        {
            // No keyword, paging or sort is applied at this level; whatever limits exist come from
            // the data layer.
            return new CDAClaimPlatform().GetAll(AuthUserID);
        }

        public virtual CEClaimPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return new CDAClaimPlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEClaimPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            // TopNum is passed straight through with Keyword, and this method adds no check on its
            // value.
            return new CDAClaimPlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
        }        
		//-GenerateGetAllSearchTopTS

        //+GenerateValidateClientServerReferenceDataAction
        public virtual CValidationResult Validate(int AuthUserID, CEClaimPlatform ClaimPlatform)
        {
            // Returns a new CValidationResult built without reading AuthUserID or ClaimPlatform; a
            // derived class can override this to add rules.
            return new CValidationResult();
        }

        public virtual CEClaimPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAClaimPlatform().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEClaimPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAClaimPlatform().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Without a cnnTx argument, null is passed as the data-access connection. The
            // four-argument overloads below pass the caller's cnnTx instead, and none of these
            // methods commit or close it.
            return new CDAClaimPlatform().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAClaimPlatform().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAClaimPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAClaimPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
		//-GenerateValidateClientServerReferenceDataAction

    }
}
