/*
 * Saves, deletes and reads CEClassificationPlatformRoleComponent records by calling a
 * CDAClassificationPlatformRoleComponent object that each method creates fresh, so the class keeps
 * no state between calls. Save and Delete get a CConnectionTx from CConnectionTx.GetConnectionTx
 * and run all their steps on it. Save stores the entity and then, when ShouldArchive is true,
 * stores a CEArchive of the result. Delete archives and logs each entity before removing it. Each
 * write commits on success, rolls back and rethrows on any exception, and closes the connection in
 * finally, while reads and actions pass straight through to the data-access object.
 */
using System;
using Base.Business.Entities;
using Welravia.Library;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service.Generated
{
 /// <summary>
 /// This is a generated service class
 /// </summary>
  public class CSClassificationPlatformRoleComponentBase
 {
 /// <summary>
 /// The shorter Save overloads all forward to the six-argument form, filling in a null connection
 /// and false for deepSave where the caller gave none.
 /// </summary>
 public virtual CEClassificationPlatformRoleComponent Save (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent, string saveComment)
 {
 return Save(AuthUserID, appSettings, ClassificationPlatformRoleComponent, saveComment, null, false);
 }

 public virtual CEClassificationPlatformRoleComponent Save (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent, string saveComment, bool deepSave)
 {
 return Save(AuthUserID, appSettings, ClassificationPlatformRoleComponent, saveComment, null, deepSave);
 }

 public virtual CEClassificationPlatformRoleComponent Save (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent, string saveComment, CConnectionTx cnnTx)
 {
 return Save(AuthUserID, appSettings, ClassificationPlatformRoleComponent, saveComment, cnnTx, false);
 }

 public virtual CEClassificationPlatformRoleComponent Save (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent, string saveComment, CConnectionTx cnnTx, bool deepSave)
 {
 // Every step below uses the object returned here, and this method calls Commit, Rollback and
 // Close on it itself, even when the caller supplied cnnTx.
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 // ShouldArchive and TransactionID are read from the entity the data-access Save returns, not from
 // the argument, so the archive reflects the stored result.
 CEClassificationPlatformRoleComponent ceClassificationPlatformRoleComponent = new Data.DataAccess.CDAClassificationPlatformRoleComponent().Save(AuthUserID, ClassificationPlatformRoleComponent, cnnTx);
 if (ceClassificationPlatformRoleComponent.ShouldArchive())
 {
 // ForceInt is given TransactionID with a default of 0, and saveComment becomes the archive
 // comment, while the archive's own save is given an empty string.
 CEArchive archive = new CEArchive(ceClassificationPlatformRoleComponent, CLibraryUtils.ForceInt(ceClassificationPlatformRoleComponent.TransactionID, 0), saveComment);
 // The archive is written on the same cnnTx, so if this call throws, the catch also rolls back the
 // entity save above.
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 cnnTx.Commit();
 return ceClassificationPlatformRoleComponent;
 }
 catch (Exception ex)
 {
 // Rollback runs before the exception is rethrown, and the finally block still closes the
 // connection afterwards.
 cnnTx.Rollback();
 throw ex;
 }
 finally
 {
 cnnTx.Close();
 }
 }

 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent)
 {
 Delete(AuthUserID, appSettings, ClassificationPlatformRoleComponent, null);
 }

 /// <summary>
 /// The archive copy and both logs are taken from the entity as passed in, before the data-access
 /// Delete removes it. All of this runs on one cnnTx, so a failure at any step also rolls back the
 /// archive save.
 /// </summary>
 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent, CConnectionTx cnnTx)
 {
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 if (ClassificationPlatformRoleComponent.ShouldArchive())
 {
 // Delete archives carry the fixed comment "Deleted" rather than a caller comment.
 CEArchive archive = new CEArchive(ClassificationPlatformRoleComponent, CLibraryUtils.ForceInt(ClassificationPlatformRoleComponent.TransactionID, 0), "Deleted");
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 // appSettings is cast to CAppSettings. If the object passed is not one, the cast throws
 // InvalidCastException, which the catch below turns into a rollback and rethrow.
 CLibraryUtils.LogEntity((CAppSettings)appSettings, ClassificationPlatformRoleComponent, "Deleted\\");
 new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformRoleComponent, "Deleted\\", true, cnnTx);

 new Data.DataAccess.CDAClassificationPlatformRoleComponent().Delete(AuthUserID, ClassificationPlatformRoleComponent, cnnTx);
 cnnTx.Commit();
 }
 catch (Exception exception)
 {
 cnnTx.Rollback();
 throw exception;
 }
 finally
 {
 cnnTx.Close();
 }
 }

 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponents ClassificationPlatformRoleComponents)
 {
 Delete(AuthUserID, appSettings, ClassificationPlatformRoleComponents, null);
 }

 /// <summary>
 /// Each item is archived and logged inside the loop, and then the whole collection is removed by
 /// one data-access call under a single commit. If the third item's archive save throws, nothing
 /// has been deleted yet, and the rollback discards the first two archives. An empty collection
 /// skips the loop but still reaches the data-access Delete and the commit, while a null one throws
 /// at the foreach and is rolled back.
 /// </summary>
 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoleComponents ClassificationPlatformRoleComponents, CConnectionTx cnnTx)
 {
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 foreach (CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent in ClassificationPlatformRoleComponents)
 {
 if (ClassificationPlatformRoleComponent.ShouldArchive())
 {
 CEArchive archive = new CEArchive(ClassificationPlatformRoleComponent, CLibraryUtils.ForceInt(ClassificationPlatformRoleComponent.TransactionID, 0), "Deleted");
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 CLibraryUtils.LogEntity((CAppSettings)appSettings, ClassificationPlatformRoleComponent, "Deleted\\");
 new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformRoleComponent, "Deleted\\", true, cnnTx);

 }
 new Data.DataAccess.CDAClassificationPlatformRoleComponent().Delete(AuthUserID, ClassificationPlatformRoleComponents, cnnTx);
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
 /// Reads take no connection and pass no cnnTx, and they have no commit, rollback or close of their
 /// own.
 /// </summary>
 public virtual CEClassificationPlatformRoleComponent GetByPrimaryKey (int AuthUserID, int RoleComponent_ID)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetByPrimaryKey(AuthUserID, RoleComponent_ID);
 }
 
 public virtual CEClassificationPlatformRoleComponent GetByPrimaryKey (int AuthUserID, int RoleComponent_ID, bool Deep_Load)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetByPrimaryKey(AuthUserID, RoleComponent_ID);
 }

 public virtual CEClassificationPlatformRoleComponents GetByForeignKey (int AuthUserID, int Role_ID, int Component_ID, int? User_Role_ID, int IsActive)
 {
 // The short form fills in enColClassificationPlatformRoleComponent.Undefined, ascending true, and
 // 0 for both page size and page number. User_Role_ID is int?, so null passes through unchanged,
 // unlike the other keys.
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetByForeignKey(AuthUserID, Role_ID, Component_ID, User_Role_ID, IsActive,enColClassificationPlatformRoleComponent.Undefined, true, 0, 0);
 }

 public virtual CEClassificationPlatformRoleComponents GetByForeignKey (int AuthUserID, int Role_ID, int Component_ID, int? User_Role_ID, int IsActive, enColClassificationPlatformRoleComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetByForeignKey(AuthUserID, Role_ID, Component_ID, User_Role_ID, IsActive, SortColumn, SortAscending, PageSize, PageNum);
 }
 
 /// <summary>
 /// The argument order differs from GetByForeignKey: PageSize and PageNum come before SortColumn
 /// and SortAscending, so positional calls can easily be swapped.
 /// </summary>
 public virtual CEClassificationPlatformRoleComponents GetSearchByForeignKey (int AuthUserID, int Role_ID, int Component_ID, int? User_Role_ID, int IsActive, string Keyword, int PageSize, int PageNum, enColClassificationPlatformRoleComponent SortColumn, bool SortAscending)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetSearchByForeignKey(AuthUserID, Role_ID, Component_ID, User_Role_ID, IsActive, Keyword, PageSize, PageNum, SortColumn, SortAscending);
 }

 public virtual CEClassificationPlatformRoleComponents GetAll (int AuthUserID)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetAll(AuthUserID);
 }

 public virtual CEClassificationPlatformRoleComponents GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
 }

 public virtual CEClassificationPlatformRoleComponents GetSearchTop (int AuthUserID, string Keyword, int TopNum)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().GetSearchTop(AuthUserID, Keyword, TopNum);
 }

 public virtual CValidationResult Validate(int AuthUserID, CEClassificationPlatformRoleComponent ClassificationPlatformRoleComponent)
 {
 CValidationResult valResult = new CValidationResult();
 return valResult;
 }

 public virtual CEClassificationPlatformRoleComponent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionSingle(AuthUserID, action);
 }

 public virtual CEClassificationPlatformRoleComponents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionMultiple(AuthUserID, action);
 }

 public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 // Overloads without cnnTx pass null as the connection to the data-access call.
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionSingleCustom(AuthUserID, action, null);
 }

 public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionMultipleCustom(AuthUserID, action, null);
 }

 public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
 }

 public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
 {
 return new Data.DataAccess.CDAClassificationPlatformRoleComponent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
 }


 } // class CSClassificationPlatformRoleComponentBase
} // DB Namespace
