/*
 * Gives callers a business-service layer over editor group records, and each call creates a new
 * CDAEditorGroup to do the data work. Save and both Delete forms run inside one CConnectionTx
 * taken from CConnectionTx.GetConnectionTx. When the entity's ShouldArchive says so, they also
 * write a CSArchive record. They then Commit, or Rollback and rethrow on any exception, and Close
 * in every case. Reads, searches and the action methods hand their arguments straight to the
 * data-access object, with no transaction handling here. The short overloads fill in defaults and
 * forward to the fullest overload, so behaviour changes belong there.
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
  /// Every member is virtual, so a subclass can replace a single operation and keep the rest.
  /// </summary>
  public class CSEditorGroupBase
  {
    #region Save
    /// <summary>
    /// Forwards with no caller transaction and deepSave set to false.
    /// </summary>
    public virtual CEEditorGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, string saveComment)
    {
      return Save(AuthUserID, appSettings, EditorGroup, saveComment, null, false);
    }
    
    public virtual CEEditorGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, string saveComment, bool deepSave)
    {
      return Save(AuthUserID, appSettings, EditorGroup, saveComment, null, deepSave);
    }
    
    /// <summary>
    /// Lets a caller that already holds a transaction pass it in, with deepSave left false.
    /// </summary>
    public virtual CEEditorGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, string saveComment, CConnectionTx cnnTx)
    {
      return Save(AuthUserID, appSettings, EditorGroup, saveComment, cnnTx, false);
    }

    public virtual CEEditorGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, string saveComment, CConnectionTx cnnTx, bool deepSave)
    {
      // The returned object replaces the argument, and the save, the archive write, the commit and
      // the close below all go through it.
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        CDAEditorGroup da = new CDAEditorGroup();

        // The archive below is built from the object the data layer returns here, not from the
        // EditorGroup argument.
        CEEditorGroup returnEditorGroup = (CEEditorGroup)da.Save(AuthUserID, EditorGroup, cnnTx);
        if (returnEditorGroup.ShouldArchive())
        {
          // Archive this instance
          CEArchive archive = new CEArchive(returnEditorGroup, returnEditorGroup.TransactionID.ForceInt(0), saveComment);
          CSArchive saService = new CSArchive();
          // This call runs on the same cnnTx with an empty comment, so if it throws, the catch
          // also rolls back the entity save made just above.
          archive = saService.Save(AuthUserID, archive, "", cnnTx);
        }

        // Commit is reached only after the save and any archive write have both returned without
        // an exception.
        cnnTx.Commit();

        return returnEditorGroup;
      }
      catch (Exception ex)
      {
        // Rollback undoes the work done on cnnTx in this call, and the exception then goes back up
        // to the caller.
        cnnTx.Rollback();
        throw ex;
      }
      finally
      {
        // Close runs on the success path and after a rollback alike.
        cnnTx.Close();
      }

    }
    #endregion
    #region Delete
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup)
    {
      Delete( AuthUserID, appSettings, EditorGroup, null); 
    }

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        // The archive is written before the delete, while the entity still holds its values, and
        // it records the fixed comment "Deleted" in place of a caller-supplied one.
        if (EditorGroup.ShouldArchive())
        {
          // Archive this instance
          CEArchive archive = new CEArchive(EditorGroup, EditorGroup.TransactionID.ForceInt(0), "Deleted");
          CSArchive saService = new CSArchive();
          archive = saService.Save(AuthUserID, archive, "", cnnTx);
        }

        // LogEntity is given appSettings but no cnnTx; it and LogArchives below both use the same
        // "Deleted\" label.
        CLibraryUtils.LogEntity(appSettings, EditorGroup, @"Deleted\");

        CSArchive saService2 = new CSArchive();
        saService2.LogArchives(AuthUserID, appSettings, EditorGroup, @"Deleted\", true, cnnTx);

        CDAEditorGroup da = new CDAEditorGroup();
        // The data-access delete comes last, so the archive and log steps see the record before it
        // is removed. If they throw, the delete is never attempted.
        da.Delete(AuthUserID, EditorGroup, cnnTx);
        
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
    
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroups EditorGroups)
    {
      Delete( AuthUserID, appSettings, EditorGroups, null); 
    }

    /// <summary>
    /// Each item is archived and logged in turn, and then the whole collection goes to the data
    /// layer in one delete call. A single Commit covers all of it, so an exception on any item
    /// rolls back the archive writes already made for earlier items.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroups EditorGroups, CConnectionTx cnnTx)
    {
      cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

      try
      {
        foreach (CEEditorGroup EditorGroup in EditorGroups)
        {
          if (EditorGroup.ShouldArchive())
          {
            // Archive this instance
            CEArchive archive = new CEArchive(EditorGroup, EditorGroup.TransactionID.ForceInt(0), "Deleted");
            CSArchive saService = new CSArchive();
            archive = saService.Save(AuthUserID, archive, "", cnnTx);
          }

          CLibraryUtils.LogEntity(appSettings, EditorGroup, @"Deleted\");

          CSArchive saService2 = new CSArchive();
          saService2.LogArchives(AuthUserID, appSettings, EditorGroup, @"Deleted\", true, cnnTx);
        }

        CDAEditorGroup da = new CDAEditorGroup();
        // Given the whole collection at once. With an empty collection the loop above does
        // nothing, and this call and Commit still run.
        da.Delete(AuthUserID, EditorGroups, cnnTx);
        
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
    public virtual CEEditorGroup GetByPrimaryKey(int AuthUserID, int EditorGroup_ID)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return (CEEditorGroup) da.GetByPrimaryKey(AuthUserID, EditorGroup_ID);  
    }

    public virtual CEEditorGroup GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, bool Deep_Load)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return (CEEditorGroup)da.GetByPrimaryKey(AuthUserID, EditorGroup_ID);
    }
    #endregion
    #region GetByForeignKey
    /// <summary>
    /// Fills in enColEditorGroup._NotSet as the sort column, ascending order, and 0 for both page
    /// size and page number. What those values select is left to CDAEditorGroup.
    /// </summary>
    public virtual CEEditorGroups GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int? EditorForeignType_ID, int HasEditorForeignType)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, EditorForeignType_ID, HasEditorForeignType, Entities.enColEditorGroup._NotSet, true, 0, 0);

      return businessEntities;
    }

    public virtual CEEditorGroups GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int? EditorForeignType_ID, int HasEditorForeignType, Entities.enColEditorGroup SortColumn, bool SortAscending, int PageSize, int PageNum)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, EditorForeignType_ID, HasEditorForeignType, SortColumn, SortAscending, PageSize, PageNum);

      return businessEntities;
    }

    /// <summary>
    /// The parameter order differs from GetByForeignKey: Keyword, PageSize and PageNum come before
    /// SortColumn and SortAscending, so positional calls must follow this order.
    /// </summary>
    public virtual CEEditorGroups GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int? EditorForeignType_ID, int HasEditorForeignType, string Keyword, int PageSize, int PageNum, Entities.enColEditorGroup SortColumn, bool SortAscending)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetSearchByForeignKey(AuthUserID, ClassificationPlatform_ID, Component_ID, EditorForeignType_ID, HasEditorForeignType, Keyword, PageSize, PageNum, SortColumn, SortAscending);

      return businessEntities;
    }


    #endregion
    
    #region GetAll
    public virtual CEEditorGroups GetAll(int AuthUserID)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetAll(AuthUserID);

      return businessEntities;
    }
    #endregion

    #region GetSearch
    public virtual CEEditorGroups GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);

      return businessEntities;
    }

    public virtual CEEditorGroups GetSearchTop(int AuthUserID, string Keyword, int TopNum)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      CEEditorGroups businessEntities = (CEEditorGroups)da.GetSearchTop(AuthUserID, Keyword, TopNum);

      return businessEntities;
    }
    #endregion


    #region Validation
    /// <summary>
    /// Returns a new CValidationResult with nothing added to it. Because the method is virtual, a
    /// subclass supplies any real checks.
    /// </summary>
    public virtual CValidationResult Validate(int AuthUserID, CEEditorGroup EditorGroup)
    {
      CValidationResult vr = new CValidationResult();
      return vr;
    }
    #endregion Validation

    #region Perform Action
    public virtual CEEditorGroup PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroup da = new CDAEditorGroup();
      
      return da.PerformActionSingle(AuthUserID, action);
    }

    public virtual CEEditorGroups PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroup da = new CDAEditorGroup();
      return da.PerformActionMultiple(AuthUserID, action);
    }
    #endregion

    #region Custom Service
    /// <summary>
    /// Passes null as the connection, just as the overload below does when its caller gives null.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return da.PerformActionSingleCustom(AuthUserID, action, null);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return da.PerformActionMultipleCustom(AuthUserID, action, null);
    }

    /// <summary>
    /// Uses the caller's transaction as given. Unlike Save and Delete, this method never calls
    /// GetConnectionTx, Commit, Rollback or Close, so the caller keeps that work.
    /// </summary>
    public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);
    }

    public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
    {
      CDAEditorGroup da = new CDAEditorGroup();

      return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
    }
    #endregion

  }
}
