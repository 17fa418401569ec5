/*
 * Service layer for model reference scenario entities, sitting between callers and
 * CDAModelReferenceScenario. Save and both Delete forms run inside one CConnectionTx. In order,
 * they do the data-access write, an optional CEArchive record through CSArchive and, for deletes,
 * the entity and archive logs. They then commit, roll back on any exception and close in every
 * case. Reads, searches and service actions pass straight through and open no transaction here.
 * The class holds no fields, so each call builds its own data-access and archive helpers and calls
 * can come in any order.
 */
using System;
using System.Xml.Serialization;
namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Every member is virtual, so a derived service can replace one step, such as Save or Delete,
    /// and keep the rest.
    /// </summary>
    public class CSModelReferenceScenarioBase
    {
        /// <summary>
        /// The three shorter Save overloads all reach the six-argument Save, filling in null for
        /// cnnTx and false for deepSave where the caller gives none.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenario Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario, string saveComment){
            return Save(AuthUserID, appSettings, ModelReferenceScenario, saveComment, null, false);
        }
        public virtual Base.Business.Entities.CEModelReferenceScenario Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario, string saveComment, bool deepSave){
            return Save(AuthUserID, appSettings, ModelReferenceScenario, saveComment, null, deepSave);
        }
        public virtual Base.Business.Entities.CEModelReferenceScenario Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx) {
            return Save(AuthUserID, appSettings, ModelReferenceScenario, saveComment, cnnTx, false);
        }
        /// <summary>
        /// Saves one entity and, when the saved result asks for it, archives it on the same
        /// transaction. Commit, Rollback and Close act on whatever GetConnectionTx returns, whether
        /// cnnTx arrived as null or from the caller.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenario Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            // Every later step, including the archive save, uses this one object, which is what
            // lets the catch block undo the entity write when archiving fails.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // The entity returned by the data layer, not the argument, is what gets archived
                // and returned, so anything the write changed on it is what the archive and the
                // caller see.
                Base.Business.Entities.CEModelReferenceScenario dbModelReferenceScenario = new Base.Data.DataAccess.CDAModelReferenceScenario().Save(AuthUserID, ModelReferenceScenario, cnnTx);
                if (dbModelReferenceScenario.ShouldArchive()){
                    // The caller's saveComment becomes the archive's comment, while CSArchive.Save
                    // itself is given an empty string as its third argument.
                    Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(dbModelReferenceScenario, Welravia.Library.Utils.CLibraryUtils.ForceInt(dbModelReferenceScenario.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
        
                // Commit runs only after both writes succeed, so the caller never receives an
                // entity whose save was rolled back.
                cnnTx.Commit();
                return dbModelReferenceScenario;
            }
            catch (Exception ex)
            {
                // A failure in either the data write or the archive save lands here, so both are
                // undone together before the exception leaves the method.
                cnnTx.Rollback();
                throw ex;
            }
            finally {
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Forwards a null transaction, so the one used below comes only from GetConnectionTx.
        /// </summary>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario){Delete(AuthUserID, appSettings, ModelReferenceScenario, null);}
		/// <summary>
		/// Archives the entity when ShouldArchive says so, logs it, then deletes it, in that order
		/// and on one transaction. The archive is built from the entity as passed in, not reloaded,
		/// so ShouldArchive and TransactionID reflect the caller's copy.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                if (ModelReferenceScenario.ShouldArchive())
                {
                    Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(ModelReferenceScenario, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelReferenceScenario.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // LogEntity is the one step here not handed cnnTx; every other write in this
                // method shares the transaction with the delete.
                Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelReferenceScenario, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, ModelReferenceScenario, "Deleted\\", true, cnnTx);
                // The row is removed last, so if this delete throws, whatever the earlier cnnTx
                // steps wrote is rolled back with it.
                new Base.Data.DataAccess.CDAModelReferenceScenario().Delete(AuthUserID, ModelReferenceScenario, cnnTx);
				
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenarios ModelReferenceScenarios){Delete(AuthUserID, appSettings, ModelReferenceScenarios, null);}
		/// <summary>
		/// Same sequence as the single-entity Delete, except that archiving and logging happen per
		/// item and removal is one data-access call for the whole collection. Example: with three
		/// items where the second fails in LogArchives, the first item's archive write is rolled
		/// back and nothing is deleted. An empty collection skips the loop but still reaches Delete
		/// and Commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelReferenceScenarios ModelReferenceScenarios, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (var ttt in ModelReferenceScenarios)
                {
                    if (ttt.ShouldArchive()){
                        Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(ttt, Welravia.Library.Utils.CLibraryUtils.ForceInt(ttt.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ttt, "Deleted\\");
new CSArchive().LogArchives(AuthUserID, appSettings, ttt, "Deleted\\", true, cnnTx);
                }
                
                new Base.Data.DataAccess.CDAModelReferenceScenario().Delete(AuthUserID, ModelReferenceScenarios, cnnTx);
				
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
        /// Reads skip the transaction handling: no CConnectionTx is opened, committed or closed for
        /// them in this class.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenario GetByPrimaryKey(int AuthUserID, System.Int32 Scenario_ID)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetByPrimaryKey(AuthUserID, Scenario_ID);
		}

		public virtual Base.Business.Entities.CEModelReferenceScenario GetByPrimaryKey(int AuthUserID, System.Int32 Scenario_ID, bool Deep_Load)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetByPrimaryKey(AuthUserID, Scenario_ID);
		}


        /// <summary>
        /// The short form fills the list-shaping arguments with enColModelReferenceScenario.NONE,
        /// true, 0 and 0 for sort column, ascending, page size and page number. What a zero page
        /// size means is decided in CDAModelReferenceScenario.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenarios GetByForeignKey(int AuthUserID, Int32 User_ID, System.Int16 Share_Type_ID, System.String ModelID, Int32 IsCurrent, Int32 IsDefault, System.String Tag, Int32 IsFilterUserScenarios, Int32 FilterUserID, Int32 FilterShareTypeID, System.String Name, Int32 FilterInvalidVersionNo)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetByForeignKey(AuthUserID, User_ID, Share_Type_ID, ModelID, IsCurrent, IsDefault, Tag, IsFilterUserScenarios, FilterUserID, FilterShareTypeID, Name, FilterInvalidVersionNo, Base.Business.Entities.enColModelReferenceScenario.NONE, true, 0, 0);
		}

        public virtual Base.Business.Entities.CEModelReferenceScenarios GetByForeignKey(int AuthUserID, Int32 User_ID, System.Int16 Share_Type_ID, System.String ModelID, Int32 IsCurrent, Int32 IsDefault, System.String Tag, Int32 IsFilterUserScenarios, Int32 FilterUserID, Int32 FilterShareTypeID, System.String Name, Int32 FilterInvalidVersionNo, Base.Business.Entities.enColModelReferenceScenario SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetByForeignKey(AuthUserID, User_ID, Share_Type_ID, ModelID, IsCurrent, IsDefault, Tag, IsFilterUserScenarios, FilterUserID, FilterShareTypeID, Name, FilterInvalidVersionNo, SortColumn, SortAscending, PageSize, PageNum);
		}


        /// <summary>
        /// Takes Keyword, PageSize and PageNum before SortColumn and SortAscending, the reverse of
        /// GetByForeignKey, where sorting comes before paging. Callers moving between the two must
        /// reorder those arguments.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenarios GetSearchByForeignKey(int AuthUserID, Int32 User_ID, System.Int16 Share_Type_ID, System.String ModelID, Int32 IsCurrent, Int32 IsDefault, System.String Tag, Int32 IsFilterUserScenarios, Int32 FilterUserID, Int32 FilterShareTypeID, System.String Name, Int32 FilterInvalidVersionNo, String Keyword, int PageSize, int PageNum, Base.Business.Entities.enColModelReferenceScenario SortColumn, bool SortAscending)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().GetSearchByForeignKey(AuthUserID, User_ID, Share_Type_ID, ModelID, IsCurrent, IsDefault, Tag, IsFilterUserScenarios, FilterUserID, FilterShareTypeID, Name, FilterInvalidVersionNo, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }


		public virtual Base.Business.Entities.CEModelReferenceScenarios GetAll(int AuthUserID)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetAll(AuthUserID);
		}

		public virtual Base.Business.Entities.CEModelReferenceScenarios GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

		public virtual Base.Business.Entities.CEModelReferenceScenarios GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return new Base.Data.DataAccess.CDAModelReferenceScenario().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual Welravia.Library.Entities.CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEModelReferenceScenario ModelReferenceScenario)
		{
			Welravia.Library.Entities.CValidationResult retVal = new Welravia.Library.Entities.CValidationResult();
			return retVal;
		}
        /// <summary>
        /// The action methods hand the IServiceAction straight to CDAModelReferenceScenario and
        /// return its result unchanged.
        /// </summary>
        public virtual Base.Business.Entities.CEModelReferenceScenario PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
           return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionSingle(AuthUserID, action);
        }

        public virtual Base.Business.Entities.CEModelReferenceScenarios PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionMultiple(AuthUserID, action);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// Without cnnTx the Custom forms send null, and with it they forward cnnTx as is. Unlike
        /// Save and Delete, they never call GetConnectionTx, Commit or Close on it.
        /// </summary>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAModelReferenceScenario().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

   }

}
