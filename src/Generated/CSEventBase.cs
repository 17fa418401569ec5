/*
 * Service layer for event records: each method builds a new CDAEvent and hands the work to it, and
 * the write paths wrap that call in a transaction. The shorter Save and Delete overloads feed into
 * overloads that take a CConnectionTx. Those overloads get a transaction from
 * CConnectionTx.GetConnectionTx and do the data work, plus archiving through CSArchive, on that
 * same transaction. They then commit, or roll back and rethrow on an exception, and close in
 * finally. Reads and IServiceAction calls pass their arguments straight through, and no state is
 * kept between calls.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;

namespace Base.Business.Service.Generated {
public class CSEventBase {

    /// <summary>
    /// Supplies a null transaction and deepSave false, so the full overload handles the
    /// transaction.
    /// </summary>
    public virtual CEEvent Save(int AuthUserID, CEAppSettings appSettings, CEEvent Event, string saveComment) {
        return Save(AuthUserID, appSettings, Event, saveComment, null, false);
    }

    public virtual CEEvent Save(int AuthUserID, CEAppSettings appSettings, CEEvent Event, string saveComment, bool deepSave) {
        return Save(AuthUserID, appSettings, Event, saveComment, null, deepSave);
    }

    public virtual CEEvent Save(int AuthUserID, CEAppSettings appSettings, CEEvent Event, string saveComment, CConnectionTx cnnTx) {
        return Save(AuthUserID, appSettings, Event, saveComment, cnnTx, false);
    }

    /// <summary>
    /// The entity is saved first, and the archive is then built from the returned entity rather
    /// than the input. The archive therefore reflects what the data layer handed back, including
    /// its TransactionID.
    /// </summary>
    public virtual CEEvent Save(int AuthUserID, CEAppSettings appSettings, CEEvent Event, string saveComment, CConnectionTx cnnTx, bool deepSave) {

        // The result replaces the parameter, so the commit, rollback and close below all act on
        // the object GetConnectionTx returns, whether the caller passed one or null.
        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {

            CEEvent retEvent = new CDAEvent().Save(AuthUserID, Event, cnnTx);

            // The archive row is written on the same cnnTx as the entity, so the two commit or
            // roll back together.
            if (retEvent.ShouldArchive())
            {
                CEArchive archive = new CEArchive(retEvent, CLibraryUtils.ForceInt(retEvent.TransactionID, 0), saveComment);
                archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
            }

            // Commit happens only after both the entity write and any archive write have finished
            // without throwing.
            cnnTx.Commit();

            return retEvent;

        } catch (Exception ex) {
            // Rolling back here undoes the entity save and the archive save as one unit before the
            // exception reaches the caller.
            cnnTx.Rollback();
            throw ex;
        } finally {
            // Close runs on both the success and the failure path.
            cnnTx.Close();
        }
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEvent Event) {
        Delete(AuthUserID, appSettings, Event, null);
    }

    /// <summary>
    /// The order is archive, then log, then delete, so the archive and the logs are made from the
    /// entity while its row still exists, and all writes share one transaction.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEvent Event, CConnectionTx cnnTx)
    {

        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {
            
            if (Event.ShouldArchive()) {
                CEArchive archive = new CEArchive(Event, CLibraryUtils.ForceInt(Event.TransactionID, 0), "Deleted");
                archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
            }
            // Both log calls receive the same "Deleted\" string, which labels these entries as
            // deletions.
            CLibraryUtils.LogEntity(appSettings, Event, "Deleted" + @"\");
            new CSArchive().LogArchives(AuthUserID, appSettings, Event, "Deleted" + @"\", true, cnnTx);
            
            new CDAEvent().Delete(AuthUserID, Event, cnnTx);
            
            cnnTx.Commit();

            return;
        } catch (Exception ex) {
            cnnTx.Rollback();
            throw ex;
        } finally {
            cnnTx.Close();
        }


    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEvents Events) {
        Delete(AuthUserID, appSettings, Events, null);
    }

    /// <summary>
    /// Each item is archived and logged inside the loop, and then one data-layer call deletes the
    /// whole collection. A failure on any item rolls back the archives already written for earlier
    /// items. An empty collection skips the loop but still calls Delete and Commit.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEvents Events, CConnectionTx cnnTx)
    {

        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {
            
            foreach(CEEvent x in Events) {
                if (x.ShouldArchive()) {
                    CEArchive archive = new CEArchive(x, CLibraryUtils.ForceInt(x.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                CLibraryUtils.LogEntity(appSettings, x, "Deleted" + @"\");
                new CSArchive().LogArchives(AuthUserID, appSettings, x, "Deleted" + @"\", true, cnnTx);
            }
            
            new CDAEvent().Delete(AuthUserID, Events, cnnTx);
            
            cnnTx.Commit();

            return;
        } catch (Exception ex) {
            cnnTx.Rollback();
            throw ex;
        } finally {
            cnnTx.Close();
        }


    }

    public virtual CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID) {

        return new CDAEvent().GetByPrimaryKey(AuthUserID, Event_ID);

    }

    public virtual CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID, bool Deep_Load) {

        return new CDAEvent().GetByPrimaryKey(AuthUserID, Event_ID);

    }

    /// <summary>
    /// Forwards enColEvent.none, true, 0 and 0 as the sort column, ascending flag, page size and
    /// page number.
    /// </summary>
    public virtual CEEvents GetByForeignKey(int AuthUserID, Nullable<int> User_ID, string Search, int IsNameSearch) {

        return new CDAEvent().GetByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, enColEvent.none, true, 0, 0);

    }

    public virtual CEEvents GetByForeignKey(int AuthUserID, Nullable<int> User_ID, string Search, int IsNameSearch, enColEvent SortColumn, bool SortAscending, int PageSize, int PageNum) {

        return new CDAEvent().GetByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, SortColumn, SortAscending, PageSize, PageNum);

    }


    /// <summary>
    /// The argument order here differs from GetByForeignKey: Keyword, PageSize and PageNum come
    /// before SortColumn and SortAscending, and they are forwarded in that order.
    /// </summary>
    public virtual CEEvents GetSearchByForeignKey(int AuthUserID, Nullable<int> User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColEvent SortColumn, bool SortAscending) {

        return new CDAEvent().GetSearchByForeignKey(AuthUserID, User_ID, Search, IsNameSearch, Keyword, PageSize, PageNum, SortColumn, SortAscending);

    }

    public virtual CEEvents GetAll(int AuthUserID) {

        return new CDAEvent().GetAll(AuthUserID);

    }

    public virtual CEEvents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) {

        return new CDAEvent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);

    }

    public virtual CEEvents GetSearchTop(int AuthUserID, string Keyword, int TopNum) {

        return new CDAEvent().GetSearchTop(AuthUserID, Keyword, TopNum);

    }

    public virtual CValidationResult Validate(int AuthUserID, CEEvent Event) {

        CValidationResult r = new CValidationResult();
        return r;

    }

    #region IServiceActions
    /// <summary>
    /// The action calls take no part in the transaction pattern above, and appSettings is accepted
    /// but not forwarded.
    /// </summary>
    public virtual CEEvent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAEvent().PerformActionSingle(AuthUserID, action);

    }

    public virtual CEEvents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAEvent().PerformActionMultiple(AuthUserID, action);

    }
    /// <summary>
    /// Overloads without a cnnTx pass null to the data layer; the overloads below forward the
    /// caller's transaction instead.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAEvent().PerformActionSingleCustom(AuthUserID, action, null);

    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAEvent().PerformActionMultipleCustom(AuthUserID, action, null);

    }

    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {

        return new CDAEvent().PerformActionSingleCustom(AuthUserID, action, cnnTx);

    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {

        return new CDAEvent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);

    }
    #endregion
}

}
