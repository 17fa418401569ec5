/*
 * Wraps the data access for editor group content entries, which are keyed by three ids together:
 * editor group, parent content and content. Every method creates a fresh CDAEditorGroupContent.
 * Saves and deletes share one pattern: obtain a CConnectionTx through
 * CConnectionTx.GetConnectionTx, write any archive through CSArchive on that same transaction, and
 * then Commit. On an exception they Rollback and rethrow, and they Close in a finally block.
 * Lookups, searches and actions pass straight through to the data layer, and the shorter overloads
 * only supply default arguments before calling the fullest one.
 */
using System;

using Welravia.Library;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
  /// <summary>
  /// All members are virtual, so a derived service can override one operation, such as Validate,
  /// without copying the others.
  /// </summary>
  public class CSEditorGroupContentBase
  {
    #region Save
    /// <summary>
    /// Supplies a null transaction and false for deepSave, then forwards to the full Save.
    /// </summary>
    public virtual CEEditorGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent, string saveComment)
    {
      return Save(AuthUserID, appSettings, EditorGroupContent, saveComment, null, false);
    }
    
    public virtual CEEditorGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent, string saveComment, bool deepSave)
    {
      return Save(AuthUserID, appSettings, EditorGroupContent, saveComment, null, deepSave);
    }
    
    /// <summary>
    /// For callers that already hold a transaction; deepSave is fixed to false.
    /// </summary>
    public virtual CEEditorGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent, string saveComment, CConnectionTx cnnTx)
    {
      return Save(AuthUserID, appSettings, EditorGroupContent, saveComment, cnnTx, false);
    }

    public virtual CEEditorGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
    {
      // From here on every write, the commit and the close go through the object returned here,
      // not the argument as passed in.
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        CDAEditorGroupContent da = new CDAEditorGroupContent();

        // The archive check and the value returned both use the object the data layer hands back
        // from this save, not the EditorGroupContent that was passed in.
        CEEditorGroupContent returnEditorGroupContent = (CEEditorGroupContent)da.Save(AuthUserID, EditorGroupContent, cnnTx);
        if (returnEditorGroupContent.ShouldArchive())
        {
          // Archive this instance
          CEArchive archive = new CEArchive(returnEditorGroupContent, returnEditorGroupContent.TransactionID.ForceInt(0), saveComment);
          CSArchive saService = new CSArchive();
          // This write shares cnnTx with the save above, so an exception here reaches the catch,
          // and Rollback discards the saved row as well.
          archive = saService.Save(AuthUserID, archive, "", cnnTx);
        }

        // Commit comes only after the save and the optional archive write have both finished
        // without throwing.
        cnnTx.Commit();

        return returnEditorGroupContent;
      }
      catch (Exception ex)
      {
        // Rollback covers everything done on cnnTx during this call, and the same exception object
        // is then thrown on to the caller.
        cnnTx.Rollback();
        throw ex;
      }
      finally
      {
        // The transaction is closed whether the method returned normally or rolled back.
        cnnTx.Close();
      }

    }
    #endregion
    #region Delete
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent)
    {
      Delete( AuthUserID, appSettings, EditorGroupContent, null); 
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContent EditorGroupContent, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        // The archive has to be taken before the row is deleted, while the entity still has its
        // data. Its comment is always the literal "Deleted".
        if (EditorGroupContent.ShouldArchive())
        {
          // Archive this instance
          CEArchive archive = new CEArchive(EditorGroupContent, EditorGroupContent.TransactionID.ForceInt(0), "Deleted");
          CSArchive saService = new CSArchive();
          archive = saService.Save(AuthUserID, archive, "", cnnTx);
        }

        // LogEntity receives appSettings and no cnnTx, while LogArchives just below does take
        // cnnTx. Both are labelled "Deleted\".
        CLibraryUtils.LogEntity(appSettings, EditorGroupContent, @"Deleted\");

        CSArchive saService2 = new CSArchive();
        saService2.LogArchives(AuthUserID, appSettings, EditorGroupContent, @"Deleted\", true, cnnTx);

        CDAEditorGroupContent da = new CDAEditorGroupContent();
        // The delete runs only after archiving and logging succeed, so any exception in those
        // steps leaves the row in place and rolls back the archive write.
        da.Delete(AuthUserID, EditorGroupContent, cnnTx);
        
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
    
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContents EditorGroupContents)
    {
      Delete( AuthUserID, appSettings, EditorGroupContents, null); 
    }

    /// <summary>
    /// Each content entry is archived and logged inside the loop, and the data layer then deletes
    /// the whole set in one call. For example, with three entries where only the second reports
    /// ShouldArchive and the third's LogArchives throws, the second entry's archive is saved on
    /// cnnTx. Rollback then discards it, and the delete below is never reached.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupContents EditorGroupContents, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        foreach (CEEditorGroupContent EditorGroupContent in EditorGroupContents)
        {
          if (EditorGroupContent.ShouldArchive())
          {
            // Archive this instance
            CEArchive archive = new CEArchive(EditorGroupContent, EditorGroupContent.TransactionID.ForceInt(0), "Deleted");
            CSArchive saService = new CSArchive();
            archive = saService.Save(AuthUserID, archive, "", cnnTx);
          }

          CLibraryUtils.LogEntity(appSettings, EditorGroupContent, @"Deleted\");

          CSArchive saService2 = new CSArchive();
          saService2.LogArchives(AuthUserID, appSettings, EditorGroupContent, @"Deleted\", true, cnnTx);
        }

        CDAEditorGroupContent da = new CDAEditorGroupContent();
        // Receives the full collection rather than one entry at a time. An empty collection skips
        // the loop but still reaches this call and Commit.
        da.Delete(AuthUserID, EditorGroupContents, cnnTx);
        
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

    #endregion

    #region GetByPrimaryKey
    /// <summary>
    /// The lookup needs all three key parts, EditorGroup_ID, Parent_Content_ID and Content_ID, in
    /// that order.
    /// </summary>
    public virtual CEEditorGroupContent GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return (CEEditorGroupContent) da.GetByPrimaryKey(AuthUserID, EditorGroup_ID, Parent_Content_ID, Content_ID);  
    }

    public virtual CEEditorGroupContent GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, bool Deep_Load)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return (CEEditorGroupContent)da.GetByPrimaryKey(AuthUserID, EditorGroup_ID, Parent_Content_ID, Content_ID);
    }
    #endregion
    #region GetByForeignKey
    /// <summary>
    /// Filters on five ids and uses default paging and sorting: enColEditorGroupContent._NotSet,
    /// ascending, and 0 for page size and page number. The meaning of those zeros is up to
    /// CDAEditorGroupContent.
    /// </summary>
    public virtual CEEditorGroupContents GetByForeignKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, int ContentState_ID, int Filter_Content_Type_ID)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetByForeignKey(AuthUserID, EditorGroup_ID, Parent_Content_ID, Content_ID, ContentState_ID, Filter_Content_Type_ID, Entities.enColEditorGroupContent._NotSet, true, 0, 0);

      return businessEntities;
    }

    public virtual CEEditorGroupContents GetByForeignKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, int ContentState_ID, int Filter_Content_Type_ID, Entities.enColEditorGroupContent SortColumn, bool SortAscending, int PageSize, int PageNum)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetByForeignKey(AuthUserID, EditorGroup_ID, Parent_Content_ID, Content_ID, ContentState_ID, Filter_Content_Type_ID, SortColumn, SortAscending, PageSize, PageNum);

      return businessEntities;
    }

    /// <summary>
    /// Keyword, PageSize and PageNum come before SortColumn and SortAscending here, which is the
    /// reverse of GetByForeignKey, so check the order when calling by position.
    /// </summary>
    public virtual CEEditorGroupContents GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, int ContentState_ID, int Filter_Content_Type_ID, string Keyword, int PageSize, int PageNum, Entities.enColEditorGroupContent SortColumn, bool SortAscending)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetSearchByForeignKey(AuthUserID, EditorGroup_ID, Parent_Content_ID, Content_ID, ContentState_ID, Filter_Content_Type_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);

      return businessEntities;
    }


    #endregion
    
    #region GetAll
    public virtual CEEditorGroupContents GetAll(int AuthUserID)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetAll(AuthUserID);

      return businessEntities;
    }
    #endregion

    #region GetSearch
    public virtual CEEditorGroupContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);

      return businessEntities;
    }

    /// <summary>
    /// TopNum goes unchanged to the data layer's GetSearchTop. This search takes no page or sort
    /// arguments.
    /// </summary>
    public virtual CEEditorGroupContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      CEEditorGroupContents businessEntities = (CEEditorGroupContents)da.GetSearchTop(AuthUserID, Keyword, TopNum);

      return businessEntities;
    }
    #endregion


    #region Validation
    /// <summary>
    /// Hands back an empty CValidationResult to which no checks have added anything. Any rules for
    /// content entries must come from an override.
    /// </summary>
    public virtual CValidationResult Validate(int AuthUserID, CEEditorGroupContent EditorGroupContent)
    {
      CValidationResult vr = new CValidationResult();
      return vr;
    }
    #endregion Validation

    #region Perform Action
    /// <summary>
    /// Passes the action to the data layer outside any transaction managed in this class.
    /// </summary>
    public virtual CEEditorGroupContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();
      
      return da.PerformActionSingle(AuthUserID, action);
    }

    public virtual CEEditorGroupContents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();
      return da.PerformActionMultiple(AuthUserID, action);
    }
    #endregion

    #region Custom Service
    /// <summary>
    /// Sends null as the connection to the data layer, matching what the cnnTx overloads below send
    /// when their caller passes null.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return da.PerformActionSingleCustom(AuthUserID, action, null);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return da.PerformActionMultipleCustom(AuthUserID, action, null);
    }

    /// <summary>
    /// The caller's transaction is used exactly as given, with no GetConnectionTx, Commit, Rollback
    /// or Close here, so finishing the transaction is the caller's job.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDAEditorGroupContent da = new CDAEditorGroupContent();

      return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
    }
    #endregion

  }
}
