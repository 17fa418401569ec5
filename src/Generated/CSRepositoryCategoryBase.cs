/*
 * Saves, deletes and queries repository category records by sending each call to a new
 * CDARepositoryCategory instance. Save and Delete run their data-access and archive work on one
 * CConnectionTx, commit it when every step succeeds, roll it back and rethrow on any exception,
 * and close it in every case. Archive snapshots come from CSArchive and are written only when the
 * entity's ShouldArchive() returns true. Read and action methods pass their arguments straight
 * through and do not commit, roll back or close anything. The class holds no fields, so calls
 * share no state apart from a transaction the caller passes in.
 */
using System;
using System.Web;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;





using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Business.Service;

namespace Base.Business.Service.Generated
{
  /// <summary>
  /// Every member is virtual so that a derived service can override single operations; callers get
  /// the same transaction handling by reaching the full Save and Delete overloads.
  /// </summary>
  public class CSRepositoryCategoryBase
  {
    /// <summary>
    /// The shorter Save overloads fill in a null transaction and deepSave false, then delegate to
    /// the six-argument overload, which does all the work.
    /// </summary>
    public virtual CERepositoryCategory Save(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory, string saveComment)
    {
      return Save(AuthUserID, appSettings, RepositoryCategory, saveComment, (CConnectionTx)null, false);
    }

    public virtual CERepositoryCategory Save(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory, string saveComment, bool deepSave)
    {
      return Save(AuthUserID, appSettings, RepositoryCategory, saveComment, (CConnectionTx)null, deepSave);
    }

    public virtual CERepositoryCategory Save(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory, string saveComment, CConnectionTx cnnTx)
    {
      return Save(AuthUserID, appSettings, RepositoryCategory, saveComment, cnnTx, false);
    }

    /// <summary>
    /// Order matters: the row is saved first so that the archive entry is built from the returned
    /// entity, then both are committed together, so an archive failure also undoes the save.
    /// </summary>
    public virtual CERepositoryCategory Save(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory, string saveComment, CConnectionTx cnnTx, bool deepSave)
    {
      // The value returned by GetConnectionTx replaces the parameter and is the object that is
      // committed, rolled back and closed below, including when an overload passed null.
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // The returned entity, not the argument, is used from here on, both for archiving and as
        // the method's result.
        CERepositoryCategory ret = new CDARepositoryCategory().Save(AuthUserID, RepositoryCategory, cnnTx);

        if (ret.ShouldArchive())
        {
          // TransactionID goes through ForceInt with 0 as its second argument before it is given
          // to the archive record.
          Int32 transactionID = CLibraryUtils.ForceInt(ret.TransactionID, 0);
          CEArchive archive = new CEArchive(ret, transactionID, saveComment);

          CSArchive sArchive = new CSArchive();

          // Uses the same cnnTx, so the archive row commits or rolls back with the category row.
          archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
        }

        // Commit comes only after every write; any exception above skips it and reaches Rollback
        // instead.
        cnnTx.Commit();
        return ret;
      }
      catch (Exception err)
      {
        cnnTx.Rollback();
        // The original exception is rethrown after rollback, so callers still see the failure.
        throw err;
      }
      finally
      {
        // Runs after a commit and after a rollback alike, so the transaction is closed on every
        // path.
        cnnTx.Close();
      }
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory)
    {
      Delete(AuthUserID, appSettings, RepositoryCategory, (CConnectionTx)null);
    }

    /// <summary>
    /// The archive snapshot and logs are written before the row is removed, while the entity still
    /// holds its data; all writes share cnnTx.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryCategory RepositoryCategory, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // The snapshot uses the fixed comment "Deleted", because delete takes no caller comment.
        if (RepositoryCategory.ShouldArchive())
        {
          CEArchive archive = new CEArchive(RepositoryCategory, CLibraryUtils.ForceInt(RepositoryCategory.TransactionID, 0), "Deleted");
          CSArchive sArchive = new CSArchive();
          archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
        }

        // LogEntity takes no cnnTx argument, unlike the archive calls around it.
        CLibraryUtils.LogEntity((CAppSettings)appSettings, RepositoryCategory, "Deleted\\");
        new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryCategory, "Deleted\\", true, cnnTx);

        CDARepositoryCategory dar = new CDARepositoryCategory();
        // The row is deleted last, so a failure in archiving or logging stops the delete from
        // running.
        dar.Delete(AuthUserID, RepositoryCategory, cnnTx);

        cnnTx.Commit();
      }
      catch (Exception err)
      {
        cnnTx.Rollback();
        throw err;
      }
      finally
      {
        cnnTx.Close();
      }
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryCategorys RepositoryCategorys)
    {
      Delete(AuthUserID, appSettings, RepositoryCategorys, (CConnectionTx)null);
    }

    /// <summary>
    /// Each item is archived and logged in turn, then the whole collection is deleted in one
    /// data-access call and committed once; a failure on any item rolls back the archive rows
    /// already written for the others.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryCategorys RepositoryCategorys, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // With an empty collection the loop does nothing, but the data-access delete and the
        // commit still run.
        foreach (CERepositoryCategory RepositoryCategory in RepositoryCategorys)
        {
          if (RepositoryCategory.ShouldArchive())
          {
            CEArchive archive = new CEArchive(RepositoryCategory, CLibraryUtils.ForceInt(RepositoryCategory.TransactionID, 0), "Deleted");
            CSArchive sArchive = new CSArchive();
            archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
          }

          CLibraryUtils.LogEntity((CAppSettings)appSettings, RepositoryCategory, "Deleted\\");
          new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryCategory, "Deleted\\", true, cnnTx);
        }

        // One Delete call takes the whole collection rather than one call per item.
        CDARepositoryCategory dar = new CDARepositoryCategory();
        dar.Delete(AuthUserID, RepositoryCategorys, cnnTx);

        cnnTx.Commit();
      }
      catch (Exception err)
      {
        cnnTx.Rollback();
        throw err;
      }
      finally
      {
        cnnTx.Close();
      }
    }

    public virtual CERepositoryCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
    {
      return new CDARepositoryCategory().GetByPrimaryKey(AuthUserID, Category_ID);
    }

    /// <summary>
    /// Like the two-argument overload, this forwards only AuthUserID and Category_ID to the data
    /// layer.
    /// </summary>
    public virtual CERepositoryCategory GetByPrimaryKey(int AuthUserID, int Category_ID, bool Deep_Load)
    {
      return new CDARepositoryCategory().GetByPrimaryKey(AuthUserID, Category_ID);
    }

    /// <summary>
    /// Short form that fixes sorting to Category_ID ascending and passes 0 for both page size and
    /// page number.
    /// </summary>
    public virtual CERepositoryCategorys GetByForeignKey(int AuthUserID, Int32? Context_DocumentType_ID)
    {
      return new CDARepositoryCategory().GetByForeignKey(AuthUserID, Context_DocumentType_ID, enColRepositoryCategory.Category_ID, true, 0, 0);
    }

    public virtual CERepositoryCategorys GetByForeignKey(int AuthUserID, Int32? Context_DocumentType_ID, enColRepositoryCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
    {
      return new CDARepositoryCategory().GetByForeignKey(AuthUserID, Context_DocumentType_ID, SortColumn, SortAscending, PageSize, PageNum);
    }

    /// <summary>
    /// Note the argument order: paging comes before sorting here, the reverse of GetByForeignKey.
    /// </summary>
    public virtual CERepositoryCategorys GetSearchByForeignKey(int AuthUserID, Int32? Context_DocumentType_ID, string Keyword, int PageSize, int PageNum, enColRepositoryCategory SortColumn, bool SortAscending)
    {
      return new CDARepositoryCategory().GetSearchByForeignKey(AuthUserID, Context_DocumentType_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
    }

    public virtual CERepositoryCategorys GetAll(int AuthUserID)
    {
      return new CDARepositoryCategory().GetAll(AuthUserID);
    }

    public virtual CERepositoryCategorys GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
    {
      return new CDARepositoryCategory().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
    }

    public virtual CERepositoryCategorys GetSearchTop(int AuthUserID, string Keyword, int TopNum)
    {
      return new CDARepositoryCategory().GetSearchTop(AuthUserID, Keyword, TopNum);
    }

    /// <summary>
    /// Returns a new CValidationResult with nothing added to it.
    /// </summary>
    public virtual CValidationResult Validate(int AuthUserID, CERepositoryCategory RepositoryCategory)
    {
      CValidationResult valRes = new CValidationResult();
      return valRes;
    }

    /// <summary>
    /// The action is passed to the data layer unchanged; appSettings is accepted but not forwarded.
    /// </summary>
    public virtual CERepositoryCategory PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionSingle(AuthUserID, action);
    }

    public virtual CERepositoryCategorys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionMultiple(AuthUserID, action);
    }

    /// <summary>
    /// These overloads pass a null transaction; the overloads below forward the caller's cnnTx but
    /// never commit or close it, leaving that to the caller.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);
    }

    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)cnnTx);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDARepositoryCategory dar = new CDARepositoryCategory();
      return dar.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)cnnTx);
    }
  }
}
