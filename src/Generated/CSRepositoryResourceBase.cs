/*
 * Saves, deletes and queries repository resource records by sending each call to a new
 * CDARepositoryResource instance. Save and Delete wrap the data-access write and any archive
 * snapshot in one CConnectionTx, committing after every step succeeds, rolling back and rethrowing
 * on an exception, and always closing it. A snapshot is written through CSArchive only when
 * ShouldArchive() on the entity returns true. The finder overloads take several filters (document
 * type, file, user, an external MD5 value, a link-search flag, an excluded resource ID and a file
 * name) and pass them on in the same order. Action methods forward to the data layer without
 * touching any transaction.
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
  /// No fields are kept; each method creates its own data-access or archive objects, so overriding
  /// one virtual member does not affect the others.
  /// </summary>
  public class CSRepositoryResourceBase
  {
    /// <summary>
    /// Fills in a null transaction and deepSave false; all Save overloads end in the six-argument
    /// form.
    /// </summary>
    public virtual CERepositoryResource Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, string saveComment)
    {
      return Save(AuthUserID, appSettings, RepositoryResource, saveComment, (CConnectionTx)null, false);
    }

    public virtual CERepositoryResource Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, string saveComment, bool deepSave)
    {
      return Save(AuthUserID, appSettings, RepositoryResource, saveComment, (CConnectionTx)null, deepSave);
    }

    public virtual CERepositoryResource Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, string saveComment, CConnectionTx cnnTx)
    {
      return Save(AuthUserID, appSettings, RepositoryResource, saveComment, cnnTx, false);
    }

    /// <summary>
    /// The data row is written before the archive entry so the snapshot reflects the saved state,
    /// including the TransactionID set on the returned entity.
    /// </summary>
    public virtual CERepositoryResource Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, string saveComment, CConnectionTx cnnTx, bool deepSave)
    {
      // The returned object replaces the parameter and is what gets committed, rolled back and
      // closed, even when the caller supplied null.
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // The result of the data-layer save becomes both the archived entity and the return value.
        CERepositoryResource ret = new CDARepositoryResource().Save(AuthUserID, RepositoryResource, cnnTx);

        if (ret.ShouldArchive())
        {
          // ForceInt receives the entity's TransactionID with 0 as the second argument, and the
          // result goes into the archive record together with the caller's saveComment.
          Int32 transactionID = CLibraryUtils.ForceInt(ret.TransactionID, 0);
          CEArchive archive = new CEArchive(ret, transactionID, saveComment);

          CSArchive sArchive = new CSArchive();

          // Passing cnnTx ties the archive write to the same commit or rollback as the resource
          // row.
          archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
        }

        // Reached only when every write succeeded; any exception goes to Rollback instead.
        cnnTx.Commit();
        return ret;
      }
      catch (Exception err)
      {
        cnnTx.Rollback();
        // Rethrown after rollback so the caller still receives the failure.
        throw err;
      }
      finally
      {
        // Closes the transaction on the commit path and on the rollback path alike.
        cnnTx.Close();
      }
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource)
    {
      Delete(AuthUserID, appSettings, RepositoryResource, (CConnectionTx)null);
    }

    /// <summary>
    /// Snapshot, entity log and archive log are all produced before the row is removed, so they
    /// still describe the full resource.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // The archive comment is the fixed text "Deleted" rather than a caller-supplied comment.
        if (RepositoryResource.ShouldArchive())
        {
          CEArchive archive = new CEArchive(RepositoryResource, CLibraryUtils.ForceInt(RepositoryResource.TransactionID, 0), "Deleted");
          CSArchive sArchive = new CSArchive();
          archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
        }

        // This log call receives no cnnTx, while the archive save and LogArchives both use it.
        CLibraryUtils.LogEntity((CAppSettings)appSettings, RepositoryResource, "Deleted\\");
        new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResource, "Deleted\\", true, cnnTx);

        CDARepositoryResource dar = new CDARepositoryResource();
        // Deleting last means an exception in archiving or logging leaves the row in place after
        // rollback.
        dar.Delete(AuthUserID, RepositoryResource, cnnTx);

        // A single commit covers the archive row and the delete together.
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

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResources RepositoryResources)
    {
      Delete(AuthUserID, appSettings, RepositoryResources, (CConnectionTx)null);
    }

    /// <summary>
    /// Archives and logs every item first, then removes the whole collection in one data-access
    /// call under a single commit; an exception on any item rolls back every archive row already
    /// written in this call.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResources RepositoryResources, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
      try
      {
        // If the collection is empty, no archive or log work happens, but the data-layer delete
        // and the commit still run.
        foreach (CERepositoryResource RepositoryResource in RepositoryResources)
        {
          if (RepositoryResource.ShouldArchive())
          {
            CEArchive archive = new CEArchive(RepositoryResource, CLibraryUtils.ForceInt(RepositoryResource.TransactionID, 0), "Deleted");
            CSArchive sArchive = new CSArchive();
            archive = sArchive.Save(AuthUserID, archive, "", cnnTx);
          }

          CLibraryUtils.LogEntity((CAppSettings)appSettings, RepositoryResource, "Deleted\\");
          new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResource, "Deleted\\", true, cnnTx);
        }

        CDARepositoryResource dar = new CDARepositoryResource();
        // The collection goes to the data layer as a whole, not one item at a time.
        dar.Delete(AuthUserID, RepositoryResources, cnnTx);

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

    /// <summary>
    /// Looks up one resource by Resource_ID for the given user.
    /// </summary>
    public virtual CERepositoryResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
    {
      return new CDARepositoryResource().GetByPrimaryKey(AuthUserID, Resource_ID);
    }

    /// <summary>
    /// Passes the same two arguments on as the overload above it.
    /// </summary>
    public virtual CERepositoryResource GetByPrimaryKey(int AuthUserID, int Resource_ID, bool Deep_Load)
    {
      return new CDARepositoryResource().GetByPrimaryKey(AuthUserID, Resource_ID);
    }

    /// <summary>
    /// Fills in sorting by Resource_ID ascending and passes 0 for both page size and page number;
    /// every filter argument is forwarded as given.
    /// </summary>
    public virtual CERepositoryResources GetByForeignKey(int AuthUserID, Int32? DocumentType_ID, Int32? File_ID, Int32? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName)
    {
      return new CDARepositoryResource().GetByForeignKey(AuthUserID, DocumentType_ID, File_ID, User_ID, SearchExternalMD5, IsExternalLinkSearch, ExcludeResourceID, SearchFileName, enColRepositoryResource.Resource_ID, true, 0, 0);
    }

    /// <summary>
    /// Sort column and direction come before page size and number here.
    /// </summary>
    public virtual CERepositoryResources GetByForeignKey(int AuthUserID, Int32? DocumentType_ID, Int32? File_ID, Int32? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, enColRepositoryResource SortColumn, bool SortAscending, int PageSize, int PageNum)
    {
      return new CDARepositoryResource().GetByForeignKey(AuthUserID, DocumentType_ID, File_ID, User_ID, SearchExternalMD5, IsExternalLinkSearch, ExcludeResourceID, SearchFileName, SortColumn, SortAscending, PageSize, PageNum);
    }

    /// <summary>
    /// Keyword and paging come before the sort arguments in this overload, the opposite of
    /// GetByForeignKey; keep that in mind when adding parameters.
    /// </summary>
    public virtual CERepositoryResources GetSearchByForeignKey(int AuthUserID, Int32? DocumentType_ID, Int32? File_ID, Int32? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, string Keyword, int PageSize, int PageNum, enColRepositoryResource SortColumn, bool SortAscending)
    {
      return new CDARepositoryResource().GetSearchByForeignKey(AuthUserID, DocumentType_ID, File_ID, User_ID, SearchExternalMD5, IsExternalLinkSearch, ExcludeResourceID, SearchFileName, Keyword, PageSize, PageNum, SortColumn, SortAscending);
    }

    public virtual CERepositoryResources GetAll(int AuthUserID)
    {
      return new CDARepositoryResource().GetAll(AuthUserID);
    }

    /// <summary>
    /// Keyword search with paging and no filter arguments.
    /// </summary>
    public virtual CERepositoryResources GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
    {
      return new CDARepositoryResource().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
    }

    /// <summary>
    /// TopNum is passed to the data layer to limit the result set.
    /// </summary>
    public virtual CERepositoryResources GetSearchTop(int AuthUserID, string Keyword, int TopNum)
    {
      return new CDARepositoryResource().GetSearchTop(AuthUserID, Keyword, TopNum);
    }

    /// <summary>
    /// Returns an empty CValidationResult.
    /// </summary>
    public virtual CValidationResult Validate(int AuthUserID, CERepositoryResource RepositoryResource)
    {
      CValidationResult valRes = new CValidationResult();
      return valRes;
    }

    /// <summary>
    /// appSettings is accepted for a uniform signature but only AuthUserID and the action reach the
    /// data layer.
    /// </summary>
    public virtual CERepositoryResource PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionSingle(AuthUserID, action);
    }

    public virtual CERepositoryResources PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionMultiple(AuthUserID, action);
    }

    /// <summary>
    /// Passes an explicit null transaction to the data layer.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);
    }

    /// <summary>
    /// Forwards the caller's cnnTx without committing, rolling back or closing it, so the caller
    /// stays responsible for it.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)cnnTx);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDARepositoryResource dar = new CDARepositoryResource();
      return dar.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)cnnTx);
    }
  }
}
