/*
 * Service layer for the link records between a key opinion leader and a platform, identified by
 * the pair KeyOpinionLeader_ID and Platform_ID. Each method creates a fresh
 * CDAKeyOpinionLeaderPlatform and delegates to it. Save and Delete run the data-layer write
 * together with any archive and log writes on one CConnectionTx. They commit only when every step
 * succeeds, roll back and rethrow otherwise, and close in finally. Shorter overloads supply null
 * for the transaction and false for deepSave, while the lookup, search and action methods forward
 * their arguments with no transaction work. No fields are held, so instances can be created per
 * call.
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
public class CSKeyOpinionLeaderPlatformBase {

    /// <summary>
    /// Forwards with a null transaction and deepSave false to the full overload, which does all the
    /// work.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatform Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform, string saveComment) {
        return Save(AuthUserID, appSettings, KeyOpinionLeaderPlatform, saveComment, null, false);
    }

    public virtual CEKeyOpinionLeaderPlatform Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform, string saveComment, bool deepSave) {
        return Save(AuthUserID, appSettings, KeyOpinionLeaderPlatform, saveComment, null, deepSave);
    }

    public virtual CEKeyOpinionLeaderPlatform Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform, string saveComment, CConnectionTx cnnTx) {
        return Save(AuthUserID, appSettings, KeyOpinionLeaderPlatform, saveComment, cnnTx, false);
    }

    /// <summary>
    /// The record is saved first, and the archive copy is then built from the returned record, so
    /// its TransactionID and values match what the data layer produced. The archive is written on
    /// the same cnnTx, so a failed archive save also undoes the record save.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatform Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave) {

        // The parameter is overwritten with the object GetConnectionTx returns, and every later
        // Commit, Rollback and Close call targets that object.
        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {

            CEKeyOpinionLeaderPlatform retKeyOpinionLeaderPlatform = new CDAKeyOpinionLeaderPlatform().Save(AuthUserID, KeyOpinionLeaderPlatform, cnnTx);

            if (retKeyOpinionLeaderPlatform.ShouldArchive())
            {
                // The saveComment given by the caller is stored with the archive, and
                // CSArchive.Save is given an empty string for its own comment argument.
                CEArchive archive = new CEArchive(retKeyOpinionLeaderPlatform, CLibraryUtils.ForceInt(retKeyOpinionLeaderPlatform.TransactionID, 0), saveComment);
                archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
            }

            // This is reached only after both the record write and the archive write have returned
            // normally.
            cnnTx.Commit();

            return retKeyOpinionLeaderPlatform;

        } catch (Exception ex) {
            // Undoes both the record write and the archive write before the exception goes back to
            // the caller.
            cnnTx.Rollback();
            throw ex;
        } finally {
            cnnTx.Close();
        }
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform) {
        Delete(AuthUserID, appSettings, KeyOpinionLeaderPlatform, null);
    }

    /// <summary>
    /// The archive gets the comment "Deleted", and logging happens before the row is removed so
    /// that it can still read the full record. The data-layer delete runs last, and the commit
    /// follows only after every earlier step has succeeded.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform, CConnectionTx cnnTx)
    {

        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {
            
            if (KeyOpinionLeaderPlatform.ShouldArchive()) {
                CEArchive archive = new CEArchive(KeyOpinionLeaderPlatform, CLibraryUtils.ForceInt(KeyOpinionLeaderPlatform.TransactionID, 0), "Deleted");
                archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
            }
            // LogEntity and LogArchives both receive the string "Deleted" with a trailing
            // backslash, plus appSettings, which the data-layer calls never receive.
            CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderPlatform, "Deleted" + @"\");
            new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderPlatform, "Deleted" + @"\", true, cnnTx);
            
            new CDAKeyOpinionLeaderPlatform().Delete(AuthUserID, KeyOpinionLeaderPlatform, cnnTx);
            
            cnnTx.Commit();

            return;
        } catch (Exception ex) {
            cnnTx.Rollback();
            throw ex;
        } finally {
            cnnTx.Close();
        }


    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatforms KeyOpinionLeaderPlatforms) {
        Delete(AuthUserID, appSettings, KeyOpinionLeaderPlatforms, null);
    }

    /// <summary>
    /// Each record is archived and logged one by one, and then a single data-layer call removes the
    /// whole collection. Because everything shares one cnnTx, an exception on the third item also
    /// rolls back the archives written for the first two. With an empty collection, the loop does
    /// nothing, and the bulk Delete and the Commit still run.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderPlatforms KeyOpinionLeaderPlatforms, CConnectionTx cnnTx)
    {

        cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

        try {
            
            foreach(CEKeyOpinionLeaderPlatform x in KeyOpinionLeaderPlatforms) {
                if (x.ShouldArchive()) {
                    CEArchive archive = new CEArchive(x, CLibraryUtils.ForceInt(x.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                CLibraryUtils.LogEntity(appSettings, x, "Deleted" + @"\");
                new CSArchive().LogArchives(AuthUserID, appSettings, x, "Deleted" + @"\", true, cnnTx);
            }
            
            new CDAKeyOpinionLeaderPlatform().Delete(AuthUserID, KeyOpinionLeaderPlatforms, cnnTx);
            
            cnnTx.Commit();

            return;
        } catch (Exception ex) {
            cnnTx.Rollback();
            throw ex;
        } finally {
            cnnTx.Close();
        }


    }

    /// <summary>
    /// Both key parts must be given, because the record is found by the combination of
    /// KeyOpinionLeader_ID and Platform_ID.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatform GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID) {

        return new CDAKeyOpinionLeaderPlatform().GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Platform_ID);

    }

    public virtual CEKeyOpinionLeaderPlatform GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID, bool Deep_Load) {

        return new CDAKeyOpinionLeaderPlatform().GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Platform_ID);

    }

    /// <summary>
    /// Forwards enColKeyOpinionLeaderPlatform.none, ascending true, page size 0 and page number 0
    /// to the paged data-layer overload.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatforms GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID) {

        return new CDAKeyOpinionLeaderPlatform().GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, Platform_ID, enColKeyOpinionLeaderPlatform.none, true, 0, 0);

    }

    public virtual CEKeyOpinionLeaderPlatforms GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID, enColKeyOpinionLeaderPlatform SortColumn, bool SortAscending, int PageSize, int PageNum) {

        return new CDAKeyOpinionLeaderPlatform().GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);

    }


    /// <summary>
    /// The parameters are forwarded in this order: Keyword, PageSize and PageNum, then SortColumn
    /// and SortAscending. This is not the sort-first order that GetByForeignKey uses.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatforms GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderPlatform SortColumn, bool SortAscending) {

        return new CDAKeyOpinionLeaderPlatform().GetSearchByForeignKey(AuthUserID, KeyOpinionLeader_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);

    }

    public virtual CEKeyOpinionLeaderPlatforms GetAll(int AuthUserID) {

        return new CDAKeyOpinionLeaderPlatform().GetAll(AuthUserID);

    }

    public virtual CEKeyOpinionLeaderPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) {

        return new CDAKeyOpinionLeaderPlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);

    }

    public virtual CEKeyOpinionLeaderPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum) {

        return new CDAKeyOpinionLeaderPlatform().GetSearchTop(AuthUserID, Keyword, TopNum);

    }

    public virtual CValidationResult Validate(int AuthUserID, CEKeyOpinionLeaderPlatform KeyOpinionLeaderPlatform) {

        CValidationResult r = new CValidationResult();
        return r;

    }

    #region IServiceActions
    /// <summary>
    /// The action methods run outside any transaction here, and appSettings is not passed on to the
    /// data layer.
    /// </summary>
    public virtual CEKeyOpinionLeaderPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionSingle(AuthUserID, action);

    }

    public virtual CEKeyOpinionLeaderPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionMultiple(AuthUserID, action);

    }
    /// <summary>
    /// These overloads send a null transaction to the data layer, while the overloads that take a
    /// cnnTx forward it unchanged.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionSingleCustom(AuthUserID, action, null);

    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionMultipleCustom(AuthUserID, action, null);

    }

    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);

    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {

        return new CDAKeyOpinionLeaderPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);

    }
    #endregion
}

}
