/*
 * Service layer for CEModelScenario entities over CDAModelScenario, giving writes a transaction
 * and optional archive while reads, searches and actions go straight to the data layer. Both Save
 * and Delete resolve a CConnectionTx with GetConnectionTx, perform the data-layer write plus
 * archive and log steps on that connection, and then Commit. On an exception they Rollback and
 * rethrow, and they always Close. Lookups by key accept Share_Type_ID, UserID, IsDefault and
 * ModelID and pass them through in that order. No fields are kept, and each call creates its own
 * data-access object.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Utils;
                
namespace Base.Business.Service.Generated
{
    /// <summary>
    /// All methods are virtual, leaving a derived service free to replace any single operation.
    /// </summary>
    public class CSModelScenarioBase
    {
        public virtual CEModelScenario Save(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, String saveComment)
        {
            // Fills in a null connection and deepSave false, so every Save overload funnels into
            // the six-argument version.
            return Save(AuthUserID, appSettings, ModelScenario, saveComment, null, false);
        }

        public virtual CEModelScenario Save(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, String saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, ModelScenario, saveComment, null, deepSave);
        }

        public virtual CEModelScenario Save(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, String saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            // Carries the caller's cnnTx forward with deepSave false.
            return Save(AuthUserID, appSettings, ModelScenario, saveComment, cnnTx, false);
        }

        public virtual CEModelScenario Save(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, String saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            // Resolved before the try block; the returned object is the one later saved through,
            // committed or rolled back, and closed.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            try
            {                
                CDAModelScenario DAModelScenario = new CDAModelScenario();
                // The saved entity returned here, not the ModelScenario argument, is what the
                // archive and the return value use.
                CEModelScenario savedModelScenario = DAModelScenario.Save(AuthUserID, ModelScenario, cnnTx);
                // When ShouldArchive is false the archive step is skipped and only the entity save
                // is committed.
                if (savedModelScenario.ShouldArchive())
                {
                    // saveComment is stored in the archive record, while the CSArchive.Save call
                    // below receives an empty comment.
                    CEArchive aObj = new CEArchive(savedModelScenario, CLibraryUtils.ForceInt(savedModelScenario.TransactionID), saveComment);
                    aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                }

                // Reached only when the save and any archive save both finish without an
                // exception, so the two are committed together on cnnTx.
                cnnTx.Commit();

                return savedModelScenario;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // The exception is rethrown after Rollback, so a failed save never returns a
                // value.
                throw ex;
            }
            finally
            {
                // Runs whether the try block committed or the catch rolled back.
                cnnTx.Close();
            }
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario)
        {
            // Single-entity delete with a null connection for GetConnectionTx to resolve.
            Delete(AuthUserID, appSettings, ModelScenario, null);
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            try
            {
                CDAModelScenario DAModelScenario = new CDAModelScenario();
                // The archive is written before the delete, using the fixed comment Deleted.
                if (ModelScenario.ShouldArchive())
                {
                    CEArchive aObj = new CEArchive(ModelScenario, CLibraryUtils.ForceInt(ModelScenario.TransactionID), "Deleted");
                    aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                }

                // Log artifact
                CLibraryUtils.LogEntity(appSettings, ModelScenario,  @"Deleted\");

                // Log associated artifacts
                new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenario, @"Deleted\", true, cnnTx);

                // Deletion comes after archiving and logging; any exception before this point
                // bypasses it and triggers Rollback.
                DAModelScenario.Delete(AuthUserID, ModelScenario, cnnTx);
                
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

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenarios ModelScenarios)
        {
            // Collection delete with a null connection.
            Delete(AuthUserID, appSettings, ModelScenarios, null);
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEModelScenarios ModelScenarios, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            // A single CDAModelScenario handles every entity in the collection.
            CDAModelScenario DAModelScenario = new CDAModelScenario();

            try
            {
                // Per entity: an optional archive save, then LogEntity, then LogArchives, all
                // before any row is deleted.
                foreach (CEModelScenario tmpModelScenario in ModelScenarios)
                {
                    if (tmpModelScenario.ShouldArchive())
                    {
                        CEArchive aObj = new CEArchive(tmpModelScenario, CLibraryUtils.ForceInt(tmpModelScenario.TransactionID), "Deleted");
                        aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                    }

                    // Log artifact
                    CLibraryUtils.LogEntity(appSettings, tmpModelScenario,  @"Deleted\");

                    // Log associated artifacts
                    new CSArchive().LogArchives(AuthUserID, appSettings, tmpModelScenario, @"Deleted\", true, cnnTx);

                }
                // One call removes the whole collection; for two scenarios that means up to two
                // archive saves and four log calls before it. An empty collection skips the loop
                // yet still reaches this call and Commit.
                DAModelScenario.Delete(AuthUserID, ModelScenarios, cnnTx);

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

        public virtual CEModelScenario GetByPrimaryKey(Int32 AuthUserID, Int32 Scenario_ID)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // No connection is taken, so this read sits outside the Save and Delete transactions.
            return DAModelScenario.GetByPrimaryKey(AuthUserID, Scenario_ID);
        }

        public virtual CEModelScenario GetByPrimaryKey(Int32 AuthUserID, Int32 Scenario_ID, Boolean Deep_Load)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            
            return DAModelScenario.GetByPrimaryKey(AuthUserID, Scenario_ID);
        }

        public virtual CEModelScenarios GetByForeignKey(Int32 AuthUserID, Int16 Share_Type_ID, Int32 UserID, Int32 IsDefault, String ModelID)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // The four key values are forwarded in the order Share_Type_ID, UserID, IsDefault,
            // ModelID; IsDefault is an Int32 and ModelID a String here.
            return DAModelScenario.GetByForeignKey(AuthUserID, Share_Type_ID, UserID, IsDefault, ModelID);
        }

        public virtual CEModelScenarios GetByForeignKey(Int32 AuthUserID, Int16 Share_Type_ID, Int32 UserID, Int32 IsDefault, String ModelID, enColModelScenario SortColumn, Boolean SortAscending, Int32 PageSize, Int32 PageNum)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // Same key values as above, followed by sort column, sort direction, page size and
            // page number in that order.
            return DAModelScenario.GetByForeignKey(AuthUserID, Share_Type_ID, UserID, IsDefault, ModelID, SortColumn, SortAscending, PageSize, PageNum);
        }

        public virtual CEModelScenarios GetSearchByForeignKey(Int32 AuthUserID, Int16 Share_Type_ID, Int32 UserID, Int32 IsDefault, String ModelID, String Keyword, Int32 PageSize, Int32 PageNum, enColModelScenario SortColumn, Boolean SortAscending)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // Keyword and paging come before the sort arguments here, which is the reverse of the
            // paged GetByForeignKey.
            return DAModelScenario.GetSearchByForeignKey(AuthUserID, Share_Type_ID, UserID, IsDefault, ModelID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEModelScenarios GetAll(Int32 AuthUserID)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // Pass-through with AuthUserID alone.
            return DAModelScenario.GetAll(AuthUserID);
        }

        public virtual CEModelScenarios GetSearch(Int32 AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // Paging values are forwarded with no checks in this layer.
            return DAModelScenario.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEModelScenarios GetSearchTop(Int32 AuthUserID, String Keyword, Int32 TopNum)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // TopNum reaches the data layer unchanged.
            return DAModelScenario.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(Int32 AuthUserID, CEModelScenario ModelScenario)
        {
            // Starts and returns an empty CValidationResult; overriding Validate is where entity
            // checks would be added.
            CValidationResult vr = new CValidationResult();
            return vr;
        }

        /// <summary>
        /// Generic single action method - returns a single CEModelScenario
        /// </summary>
        public virtual CEModelScenario PerformActionSingle(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // No CConnectionTx is opened here, so the action is not committed or rolled back by
            // this class.
            return DAModelScenario.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Generic multi action method - returns collection of CEModelScenarios
        /// </summary>
        public virtual CEModelScenarios PerformActionMultiple(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            return DAModelScenario.PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Generic single custom action method - returns a single CEntityBase
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // The connection argument is null; the cnnTx overload below fills this slot with the
            // caller's connection.
            return DAModelScenario.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic multi custom action method - returns custom CEntityArrayReturn
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            return DAModelScenario.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic single custom action method  in transaction - returns a single CEntityBase
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // The caller's cnnTx is passed on as is; unlike Save and Delete, this method neither
            // commits nor closes it.
            return DAModelScenario.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Generic multi custom action method - returns custom CEntityArrayReturn
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            CDAModelScenario DAModelScenario = new CDAModelScenario();
            // Passes the caller's cnnTx through and leaves finishing the transaction to the
            // caller.
            return DAModelScenario.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
