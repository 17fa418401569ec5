/*
 * Service layer for CEConfiguration entities that wraps CDAConfiguration, adding transaction
 * handling and archiving around writes while reads pass straight through. Save and Delete obtain a
 * CConnectionTx through GetConnectionTx and run the data-layer write plus any archive and log work
 * on it. They then Commit, or on an exception Rollback and rethrow, and Close in every case.
 * Reads, searches and the PerformAction methods build a fresh CDAConfiguration per call and return
 * its result unchanged. The class holds no fields, so calls share no state beyond the connection
 * object passed between them.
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
    /// Every member is virtual, so a derived service can override single steps such as Save or
    /// Validate and inherit the rest.
    /// </summary>
    public class CSConfigurationBase
    {
        public virtual CEConfiguration Save(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration, String saveComment)
        {
            // Shortest Save overload: it supplies a null connection and deepSave false, and all
            // four overloads end in the six-argument Save.
            return Save(AuthUserID, appSettings, Configuration, saveComment, null, false);
        }

        public virtual CEConfiguration Save(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration, String saveComment, bool deepSave)
        {
            // Same route as the overload above but forwards deepSave; the connection is still left
            // null for GetConnectionTx to resolve.
            return Save(AuthUserID, appSettings, Configuration, saveComment, null, deepSave);
        }

        public virtual CEConfiguration Save(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration, String saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, Configuration, saveComment, cnnTx, false);
        }

        public virtual CEConfiguration Save(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration, String saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            // The connection is resolved before the try block, and this one cnnTx object is then
            // used for the entity save, the archive save, Commit, Rollback and Close.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            try
            {                
                CDAConfiguration DAConfiguration = new CDAConfiguration();
                // The archive below is built from savedConfiguration, the object the data layer
                // returns, not from the Configuration argument, so it carries whatever values the
                // save handed back.
                CEConfiguration savedConfiguration = DAConfiguration.Save(AuthUserID, Configuration, cnnTx);
                // ShouldArchive is asked of the saved entity; when it returns false no archive is
                // written and only the entity save is committed.
                if (savedConfiguration.ShouldArchive())
                {
                    // The caller's saveComment goes into the archive record itself, while the
                    // CSArchive.Save call below passes an empty comment of its own.
                    CEArchive aObj = new CEArchive(savedConfiguration, CLibraryUtils.ForceInt(savedConfiguration.TransactionID), saveComment);
                    aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                }

                // Commit comes after both the entity save and the archive save, so an exception
                // from either skips it and reaches Rollback instead.
                cnnTx.Commit();

                return savedConfiguration;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // Rethrows after rolling back, so callers still see the failure and nothing is
                // returned on this path.
                throw ex;
            }
            finally
            {
                // Close runs on success and on failure alike, after Commit or Rollback.
                cnnTx.Close();
            }
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration)
        {
            // Passes a null connection, leaving GetConnectionTx to supply one.
            Delete(AuthUserID, appSettings, Configuration, null);
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEConfiguration Configuration, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            try
            {
                CDAConfiguration DAConfiguration = new CDAConfiguration();
                // The archive snapshot is taken from the entity before the delete runs and is
                // tagged with the fixed comment Deleted rather than a caller comment.
                if (Configuration.ShouldArchive())
                {
                    CEArchive aObj = new CEArchive(Configuration, CLibraryUtils.ForceInt(Configuration.TransactionID), "Deleted");
                    aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                }

                // Log artifact
                CLibraryUtils.LogEntity(appSettings, Configuration,  @"Deleted\");

                // Log associated artifacts
                new CSArchive().LogArchives(AuthUserID, appSettings, Configuration, @"Deleted\", true, cnnTx);

                // The data-layer delete runs last, after archiving and both log calls, so an
                // exception in any earlier step skips the delete and goes to Rollback.
                DAConfiguration.Delete(AuthUserID, Configuration, cnnTx);
                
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

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEConfigurations Configurations)
        {
            // Collection overload with a null connection, handled the same way as the
            // single-entity Delete above.
            Delete(AuthUserID, appSettings, Configurations, null);
        }

        public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEConfigurations Configurations, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx( cnnTx );

            // One data-access object serves the whole collection.
            CDAConfiguration DAConfiguration = new CDAConfiguration();

            try
            {
                // Each entity is archived and logged in turn, all through the same cnnTx, before
                // any of them is deleted.
                foreach (CEConfiguration tmpConfiguration in Configurations)
                {
                    if (tmpConfiguration.ShouldArchive())
                    {
                        CEArchive aObj = new CEArchive(tmpConfiguration, CLibraryUtils.ForceInt(tmpConfiguration.TransactionID), "Deleted");
                        aObj = new CSArchive().Save(AuthUserID, aObj, "", cnnTx);
                    }

                    // Log artifact
                    CLibraryUtils.LogEntity(appSettings, tmpConfiguration,  @"Deleted\");

                    // Log associated artifacts
                    new CSArchive().LogArchives(AuthUserID, appSettings, tmpConfiguration, @"Deleted\", true, cnnTx);

                }
                // A single data-layer call deletes the whole collection; for three entities, up to
                // three archive saves and six log calls come first. With an empty collection the
                // loop does nothing, and this call and Commit still run.
                DAConfiguration.Delete(AuthUserID, Configurations, cnnTx);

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

        public virtual CEConfiguration GetByPrimaryKey(Int32 AuthUserID, Int32 Configuration_ID)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Read methods take no connection and commit nothing; each builds its own
            // CDAConfiguration.
            return DAConfiguration.GetByPrimaryKey(AuthUserID, Configuration_ID);
        }

        public virtual CEConfiguration GetByPrimaryKey(Int32 AuthUserID, Int32 Configuration_ID, Boolean Deep_Load)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            
            return DAConfiguration.GetByPrimaryKey(AuthUserID, Configuration_ID);
        }

        public virtual CEConfigurations GetByForeignKey(Int32 AuthUserID)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Pass-through with AuthUserID as the only argument; any filtering is left to
            // CDAConfiguration.
            return DAConfiguration.GetByForeignKey(AuthUserID);
        }

        public virtual CEConfigurations GetByForeignKey(Int32 AuthUserID, enColConfiguration SortColumn, Boolean SortAscending, Int32 PageSize, Int32 PageNum)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Sort arguments precede paging arguments here, forwarded in the order the data layer
            // takes them.
            return DAConfiguration.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
        }

        public virtual CEConfigurations GetSearchByForeignKey(Int32 AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum, enColConfiguration SortColumn, Boolean SortAscending)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Argument order differs from GetByForeignKey: Keyword, PageSize and PageNum come
            // before SortColumn and SortAscending, matching the data-layer call.
            return DAConfiguration.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

        public virtual CEConfigurations GetAll(Int32 AuthUserID)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            return DAConfiguration.GetAll(AuthUserID);
        }

        public virtual CEConfigurations GetSearch(Int32 AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // PageSize and PageNum reach the data layer as given, with no bounds applied here.
            return DAConfiguration.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEConfigurations GetSearchTop(Int32 AuthUserID, String Keyword, Int32 TopNum)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // TopNum is forwarded unchanged; this search takes no paging or sort arguments.
            return DAConfiguration.GetSearchTop(AuthUserID, Keyword, TopNum);
        }

        public virtual CValidationResult Validate(Int32 AuthUserID, CEConfiguration Configuration)
        {
            // Returns a new CValidationResult with nothing added to it; a derived class can
            // override Validate to fill it.
            CValidationResult vr = new CValidationResult();
            return vr;
        }

        /// <summary>
        /// Generic single action method - returns a single CEConfiguration
        /// </summary>
        public virtual CEConfiguration PerformActionSingle(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // No CConnectionTx is obtained, so nothing in this call commits, rolls back or closes
            // a connection here.
            return DAConfiguration.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Generic multi action method - returns collection of CEConfigurations
        /// </summary>
        public virtual CEConfigurations PerformActionMultiple(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            return DAConfiguration.PerformActionMultiple(AuthUserID, action);
        }

        /// <summary>
        /// Generic single custom action method - returns a single CEntityBase
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Passes null for the connection; the overload further down forwards a caller's cnnTx
            // in this position instead.
            return DAConfiguration.PerformActionSingleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic multi custom action method - returns custom CEntityArrayReturn
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            return DAConfiguration.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        /// <summary>
        /// Generic single custom action method  in transaction - returns a single CEntityBase
        /// </summary>
        public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Forwards the caller's cnnTx without committing or closing it, unlike Save and
            // Delete, so the caller keeps control of that transaction.
            return DAConfiguration.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        /// <summary>
        /// Generic multi custom action method - returns custom CEntityArrayReturn
        /// </summary>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            CDAConfiguration DAConfiguration = new CDAConfiguration();
            // Same as the single custom action above: the caller's cnnTx is passed through and
            // left open for the caller to finish.
            return DAConfiguration.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
