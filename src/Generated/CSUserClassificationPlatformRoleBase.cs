/*
 * Saves, deletes and reads CEUserClassificationPlatformRole records through a
 * CDAUserClassificationPlatformRole object that each method creates anew, with no fields shared
 * between calls. Writes resolve one CConnectionTx through GetConnectionTx and do all their work on
 * it. Save stores the entity first and then archives the stored result if ShouldArchive allows it.
 * Delete archives and logs before removing. Any exception triggers a rollback and a rethrow,
 * success triggers a commit, and the connection is always closed in finally. Lookups by the
 * composite key, foreign-key filters, searches and action calls forward directly to the
 * data-access layer.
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
  public class CSUserClassificationPlatformRoleBase
 {
 /// <summary>
 /// This overload and the next two forward to the six-argument Save, substituting a null connection
 /// and false for deepSave where missing.
 /// </summary>
 public virtual CEUserClassificationPlatformRole Save (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, string saveComment)
 {
 return Save(AuthUserID, appSettings, UserClassificationPlatformRole, saveComment, null, false);
 }

 public virtual CEUserClassificationPlatformRole Save (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, string saveComment, bool deepSave)
 {
 return Save(AuthUserID, appSettings, UserClassificationPlatformRole, saveComment, null, deepSave);
 }

 public virtual CEUserClassificationPlatformRole Save (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, string saveComment, CConnectionTx cnnTx)
 {
 return Save(AuthUserID, appSettings, UserClassificationPlatformRole, saveComment, cnnTx, false);
 }

 public virtual CEUserClassificationPlatformRole Save (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, string saveComment, CConnectionTx cnnTx, bool deepSave)
 {
 // Commit, Rollback and Close below are all called on this returned object, including when a
 // caller handed in its own cnnTx.
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 // The archive is built from the entity the data-access Save returns, so its ShouldArchive result
 // and TransactionID are the ones after storing.
 CEUserClassificationPlatformRole ceUserClassificationPlatformRole = new Data.DataAccess.CDAUserClassificationPlatformRole().Save(AuthUserID, UserClassificationPlatformRole, cnnTx);
 if (ceUserClassificationPlatformRole.ShouldArchive())
 {
 // TransactionID goes through ForceInt with a default of 0, and saveComment is the archive
 // comment, while the archive save itself receives an empty comment.
 CEArchive archive = new CEArchive(ceUserClassificationPlatformRole, CLibraryUtils.ForceInt(ceUserClassificationPlatformRole.TransactionID, 0), saveComment);
 // Because the archive shares cnnTx, an exception here rolls back the entity save as well.
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 cnnTx.Commit();
 return ceUserClassificationPlatformRole;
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

 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole)
 {
 Delete(AuthUserID, appSettings, UserClassificationPlatformRole, null);
 }

 /// <summary>
 /// The archive and both log calls use the entity as passed in and run before the data-access
 /// Delete. Since every step shares cnnTx, a failed delete also undoes the archive.
 /// </summary>
 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, CConnectionTx cnnTx)
 {
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 if (UserClassificationPlatformRole.ShouldArchive())
 {
 CEArchive archive = new CEArchive(UserClassificationPlatformRole, CLibraryUtils.ForceInt(UserClassificationPlatformRole.TransactionID, 0), "Deleted");
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 // The cast to CAppSettings throws InvalidCastException for any other appSettings type, and that
 // exception is then rolled back and rethrown.
 CLibraryUtils.LogEntity((CAppSettings)appSettings, UserClassificationPlatformRole, "Deleted\\");
 new CSArchive().LogArchives(AuthUserID, appSettings, UserClassificationPlatformRole, "Deleted\\", true, cnnTx);

 new Data.DataAccess.CDAUserClassificationPlatformRole().Delete(AuthUserID, UserClassificationPlatformRole, cnnTx);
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

 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRoles UserClassificationPlatformRoles)
 {
 Delete(AuthUserID, appSettings, UserClassificationPlatformRoles, null);
 }

 /// <summary>
 /// The loop archives and logs items one at a time, and then the whole collection goes to one
 /// data-access Delete and one commit. With three items where the last archive fails, no delete has
 /// run and the two earlier archives are rolled back. An empty collection still calls Delete and
 /// commits.
 /// </summary>
 public virtual void Delete (int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRoles UserClassificationPlatformRoles, CConnectionTx cnnTx)
 {
 cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
 try
 {
 foreach (CEUserClassificationPlatformRole UserClassificationPlatformRole in UserClassificationPlatformRoles)
 {
 if (UserClassificationPlatformRole.ShouldArchive())
 {
 CEArchive archive = new CEArchive(UserClassificationPlatformRole, CLibraryUtils.ForceInt(UserClassificationPlatformRole.TransactionID, 0), "Deleted");
 archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
 }
 CLibraryUtils.LogEntity((CAppSettings)appSettings, UserClassificationPlatformRole, "Deleted\\");
 new CSArchive().LogArchives(AuthUserID, appSettings, UserClassificationPlatformRole, "Deleted\\", true, cnnTx);

 }
 new Data.DataAccess.CDAUserClassificationPlatformRole().Delete(AuthUserID, UserClassificationPlatformRoles, cnnTx);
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
 /// The primary key is the pair User_ID and Role_ID, passed to the data-access lookup in that
 /// order.
 /// </summary>
 public virtual CEUserClassificationPlatformRole GetByPrimaryKey (int AuthUserID, int User_ID, int Role_ID)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetByPrimaryKey(AuthUserID, User_ID, Role_ID);
 }
 
 public virtual CEUserClassificationPlatformRole GetByPrimaryKey (int AuthUserID, int User_ID, int Role_ID, bool Deep_Load)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetByPrimaryKey(AuthUserID, User_ID, Role_ID);
 }

 public virtual CEUserClassificationPlatformRoles GetByForeignKey (int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID)
 {
 // All four foreign keys are plain int here. The short form supplies
 // enColUserClassificationPlatformRole.Undefined, ascending true, and 0 for page size and page
 // number.
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetByForeignKey(AuthUserID, User_ID, Role_ID, Classification_ID, Platform_ID,enColUserClassificationPlatformRole.Undefined, true, 0, 0);
 }

 public virtual CEUserClassificationPlatformRoles GetByForeignKey (int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID, enColUserClassificationPlatformRole SortColumn, bool SortAscending, int PageSize, int PageNum)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetByForeignKey(AuthUserID, User_ID, Role_ID, Classification_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);
 }
 
 /// <summary>
 /// PageSize and PageNum precede SortColumn and SortAscending here, the reverse of
 /// GetByForeignKey's order.
 /// </summary>
 public virtual CEUserClassificationPlatformRoles GetSearchByForeignKey (int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColUserClassificationPlatformRole SortColumn, bool SortAscending)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetSearchByForeignKey(AuthUserID, User_ID, Role_ID, Classification_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
 }

 public virtual CEUserClassificationPlatformRoles GetAll (int AuthUserID)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetAll(AuthUserID);
 }

 public virtual CEUserClassificationPlatformRoles GetSearch (int AuthUserID, string Keyword, int PageSize, int PageNum)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
 }

 public virtual CEUserClassificationPlatformRoles GetSearchTop (int AuthUserID, string Keyword, int TopNum)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().GetSearchTop(AuthUserID, Keyword, TopNum);
 }

 public virtual CValidationResult Validate(int AuthUserID, CEUserClassificationPlatformRole UserClassificationPlatformRole)
 {
 CValidationResult valResult = new CValidationResult();
 return valResult;
 }

 public virtual CEUserClassificationPlatformRole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionSingle(AuthUserID, action);
 }

 public virtual CEUserClassificationPlatformRoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionMultiple(AuthUserID, action);
 }

 /// <summary>
 /// Without a cnnTx argument, null is passed as the connection to the data-access call.
 /// </summary>
 public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionSingleCustom(AuthUserID, action, null);
 }

 public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionMultipleCustom(AuthUserID, action, null);
 }

 public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionSingleCustom(AuthUserID, action, cnnTx);
 }

 public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
 {
 return new Data.DataAccess.CDAUserClassificationPlatformRole().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
 }


 } // class CSUserClassificationPlatformRoleBase
} // DB Namespace
