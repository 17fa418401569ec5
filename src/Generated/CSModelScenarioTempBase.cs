/*
 * Wraps CDAModelScenarioTemp. Save and the two Delete forms take a CConnectionTx from
 * GetConnectionTx and write the entity. They add a CEArchive through CSArchive when the entity's
 * ShouldArchive says so, and log deletions. They then commit, roll back on any exception and close
 * in all cases. Lookups, searches and service actions go directly to the data layer without
 * opening a transaction here. An entity is looked up by model ID, tag and user ID together, and
 * lists can be filtered by a nullable scenario ID. No fields are kept, so calls share no state.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace Base.Business.Service.Generated{
    /// <summary>
    /// The class opens on the same line as the first Save overload. The three short overloads
    /// default cnnTx to null and deepSave to false before reaching the full Save below.
    /// </summary>
    public class CSModelScenarioTempBase{public virtual Base.Business.Entities.CEModelScenarioTemp Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp, string saveComment){return Save(AuthUserID, appSettings, ModelScenarioTemp, saveComment, null, false);}
public virtual Base.Business.Entities.CEModelScenarioTemp Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp, string saveComment, bool deepSave){return Save(AuthUserID, appSettings, ModelScenarioTemp, saveComment, null, deepSave);}
public virtual Base.Business.Entities.CEModelScenarioTemp Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx) {return Save(AuthUserID, appSettings, ModelScenarioTemp, saveComment, cnnTx, false);}
/// <summary>
/// Commit, Rollback and Close all act on the object GetConnectionTx returns, whether or not the
/// caller passed a transaction, so the save and any archive succeed or fail as one unit.
/// </summary>
public virtual Base.Business.Entities.CEModelScenarioTemp Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
{
    cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
    try
    {
        // The archive decision and its contents come from this returned entity, not the argument,
        // so they reflect whatever the data layer set during the write.
        Base.Business.Entities.CEModelScenarioTemp dbModelScenarioTemp = new Base.Data.DataAccess.CDAModelScenarioTemp().Save(AuthUserID, ModelScenarioTemp, cnnTx);
        if (dbModelScenarioTemp.ShouldArchive()){
            // The caller's saveComment becomes the archive comment, and CSArchive.Save is given an
            // empty string as its third argument.
            Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(dbModelScenarioTemp, Welravia.Library.Utils.CLibraryUtils.ForceInt(dbModelScenarioTemp.TransactionID, 0), saveComment);
            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
        }

        cnnTx.Commit();
        return dbModelScenarioTemp;
    }
    catch (Exception ex)
    {
        // Reached when either the data write or the archive save throws; both are undone before
        // the exception leaves the method.
        cnnTx.Rollback();
        throw ex;
    }
    finally
    {
        cnnTx.Close();
    }
}

public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp){Delete(AuthUserID, appSettings, ModelScenarioTemp, null);}
/// <summary>
/// The archive, entity log and archive log are all written while the entity is still stored, and
/// only then is it deleted. A throw at any step leaves the delete unrun and rolls back the writes
/// made on cnnTx.
/// </summary>
public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp, Welravia.Web.Utils.CConnectionTx cnnTx)
{
    cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
    try
    {
        // Uses the caller's copy rather than a fresh read, and the archive comment is fixed to
        // Deleted instead of coming from the caller.
        if (ModelScenarioTemp.ShouldArchive()){
            Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(ModelScenarioTemp, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelScenarioTemp.TransactionID, 0), "Deleted");
            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
        }
        // This is the only log call not given cnnTx, so the rollback below does not pass through
        // it.
        Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelScenarioTemp, "Deleted\\");
        new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioTemp, "Deleted\\", true, cnnTx);
        new Base.Data.DataAccess.CDAModelScenarioTemp().Delete(AuthUserID, ModelScenarioTemp, cnnTx);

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

public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemps ModelScenarioTemps){Delete(AuthUserID, appSettings, ModelScenarioTemps, null);}
/// <summary>
/// Archives and logs each item in turn, then removes them all with one data-access call. Example:
/// with two items where the final delete throws, both items' archives written on cnnTx are rolled
/// back. With an empty collection the loop does nothing, and the delete and commit still run.
/// </summary>
public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEModelScenarioTemps ModelScenarioTemps, Welravia.Web.Utils.CConnectionTx cnnTx)
{
    cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
    try
    {
        foreach (var ttt in ModelScenarioTemps)
        {
            if (ttt.ShouldArchive()){
                Base.Business.Entities.CEArchive archive = new Base.Business.Entities.CEArchive(ttt, Welravia.Library.Utils.CLibraryUtils.ForceInt(ttt.TransactionID, 0), "Deleted");
                archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
            }
Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ttt, "Deleted\\");
new CSArchive().LogArchives(AuthUserID, appSettings, ttt, "Deleted\\", true, cnnTx);
        }

        new Base.Data.DataAccess.CDAModelScenarioTemp().Delete(AuthUserID, ModelScenarioTemps, cnnTx);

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
        /// The key is three values taken together: model ID, tag and user ID.
        /// </summary>
        public virtual Base.Business.Entities.CEModelScenarioTemp GetByPrimaryKey(int AuthUserID, System.String Model_ID, System.String Tag, Int32 User_ID)
		{
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetByPrimaryKey(AuthUserID, Model_ID, Tag, User_ID);
		}

public virtual Base.Business.Entities.CEModelScenarioTemp GetByPrimaryKey(int AuthUserID, System.String Model_ID, System.String Tag, Int32 User_ID, bool Deep_Load)
		{
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetByPrimaryKey(AuthUserID, Model_ID, Tag, User_ID);
		}


        public virtual Base.Business.Entities.CEModelScenarioTemps GetByForeignKey(int AuthUserID, Int32 User_ID, int? Scenario_ID, System.String ModelID)
		{
			// Scenario_ID is nullable and passed through as is. The sort and paging arguments
			// default to enColModelScenarioTemp.NONE, ascending, page size 0 and page 0, and their
			// meaning is settled in CDAModelScenarioTemp.
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetByForeignKey(AuthUserID, User_ID, Scenario_ID, ModelID, Base.Business.Entities.enColModelScenarioTemp.NONE, true, 0, 0);
		}

public virtual Base.Business.Entities.CEModelScenarioTemps GetByForeignKey(int AuthUserID, Int32 User_ID, int? Scenario_ID, System.String ModelID, Base.Business.Entities.enColModelScenarioTemp SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetByForeignKey(AuthUserID, User_ID, Scenario_ID, ModelID, SortColumn, SortAscending, PageSize, PageNum);
		}


        /// <summary>
        /// Paging arguments come before the sort arguments here, the opposite order from
        /// GetByForeignKey, so callers moving between the two must reorder them.
        /// </summary>
        public virtual Base.Business.Entities.CEModelScenarioTemps GetSearchByForeignKey(int AuthUserID, Int32 User_ID, int? Scenario_ID, System.String ModelID, String Keyword, int PageSize, int PageNum, Base.Business.Entities.enColModelScenarioTemp SortColumn, bool SortAscending)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().GetSearchByForeignKey(AuthUserID, User_ID, Scenario_ID, ModelID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }


		/// <summary>
		/// Like every read in this class, this opens no transaction, and each call creates a new
		/// CDAModelScenarioTemp.
		/// </summary>
		public virtual Base.Business.Entities.CEModelScenarioTemps GetAll(int AuthUserID)
		{
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetAll(AuthUserID);
		}

		public virtual Base.Business.Entities.CEModelScenarioTemps GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

		public virtual Base.Business.Entities.CEModelScenarioTemps GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return new Base.Data.DataAccess.CDAModelScenarioTemp().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual Welravia.Library.Entities.CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEModelScenarioTemp ModelScenarioTemp)
		{
			Welravia.Library.Entities.CValidationResult retVal = new Welravia.Library.Entities.CValidationResult();
			return retVal;
		}
/// <summary>
/// Service actions reach the data layer unchanged. The Custom forms without cnnTx send null, the
/// ones with it forward it, and none of them commit or close it here.
/// </summary>
public virtual Base.Business.Entities.CEModelScenarioTemp PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
{
   return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionSingle(AuthUserID, action);
}

public virtual Base.Business.Entities.CEModelScenarioTemps PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
{
   return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionMultiple(AuthUserID, action);
}
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return new Base.Data.DataAccess.CDAModelScenarioTemp().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }

}

}
