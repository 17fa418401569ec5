/*
 * Service layer for repository resource activity records: each member creates a fresh
 * CDARepositoryResourceActivity and forwards the call to it, adding transaction handling and
 * archiving around writes. The shorter Save and Delete overloads fill in a null connection and a
 * false deepSave flag, then hand off to the full overload. That overload resolves a CConnectionTx
 * and runs the data-access write plus any archive and log steps on that connection. It then
 * commits, or rolls back and rethrows on error, and closes the connection in every case. Reads and
 * PerformAction calls go straight to the data-access class without any commit or close in this
 * class.
 */
using System;
using System.Web;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using static Welravia.Library.Utils.CLibraryUtils;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    namespace Generated
    {
        /// <summary>
        /// The class has no fields, so each call builds its own CDARepositoryResourceActivity and
        /// CSArchive instances, and the only thing shared between steps of one call is the
        /// connection passed along.
        /// </summary>
        public class CSRepositoryResourceActivityBase
        {
            /// <summary>
            /// Convenience overload with no caller connection and deepSave false; all Save
            /// overloads end in the six-argument version.
            /// </summary>
            public virtual CERepositoryResourceActivity Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity, string saveComment)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceActivity, saveComment,(CConnectionTx)null, false);
            }

            public virtual CERepositoryResourceActivity Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity, string saveComment, bool deepSave)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceActivity, saveComment, null, deepSave);
            }

            public virtual CERepositoryResourceActivity Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity, string saveComment, CConnectionTx cnnTx)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceActivity, saveComment, cnnTx, false);
            }

            public virtual CERepositoryResourceActivity Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity, string saveComment, CConnectionTx cnnTx, bool deepSave)
            {
                // GetConnectionTx turns the argument into the connection used by every step below;
                // the short overloads pass null here and leave it to this call to supply one.
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // The entity returned by the data-access Save, not the argument, is the one
                    // archived and returned, so the archive reflects what the data-access layer
                    // hands back after writing.
                    CERepositoryResourceActivity retValue = new CDARepositoryResourceActivity().Save(AuthUserID, RepositoryResourceActivity, cnnTx);
                    // Archive only when the saved entity asks for it; ForceInt gets 0 as its
                    // fallback for TransactionID, and the caller's saveComment becomes the archive
                    // comment.
                    if (retValue.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(retValue, ForceInt(retValue.TransactionID, 0), saveComment);
                        // The archive is written on the same cnnTx, so it commits or rolls back
                        // together with the saved row.
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    // Commit only after the row and its optional archive are both written; a
                    // failure in either skips this line and lands in the catch.
                    cnnTx.Commit();
                    return retValue;
                }
                catch (Exception ex)
                {
                    // Rollback covers the row and any archive already written on this connection
                    // before the exception goes back to the caller.
                    cnnTx.Rollback();
                    throw ex;
                }
                finally
                {
                    // Close runs on success and failure alike, including when the caller passed in
                    // its own cnnTx.
                    cnnTx.Close();
                }
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity)
            {
                Delete(AuthUserID, appSettings, RepositoryResourceActivity,(CConnectionTx)null);
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivity RepositoryResourceActivity, CConnectionTx cnnTx)
            {
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // Delete order is archive, then LogEntity and LogArchives, then the row
                    // delete, so every earlier step sees the entity as passed in; if any of them
                    // throws, the delete is never attempted.
                    if (RepositoryResourceActivity.ShouldArchive())
                    {
                        // The archive comment is the fixed text "Deleted" instead of a
                        // caller-supplied comment.
                        CEArchive archive = new CEArchive(RepositoryResourceActivity, ForceInt(RepositoryResourceActivity.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    // LogEntity is not given cnnTx, while LogArchives receives it along with the
                    // same "Deleted\\" tag and a true flag.
                    LogEntity(appSettings, RepositoryResourceActivity, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceActivity, "Deleted\\", true, cnnTx);
                    new CDARepositoryResourceActivity().Delete(AuthUserID, RepositoryResourceActivity, cnnTx);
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

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivitys RepositoryResourceActivitys)
            {
                Delete(AuthUserID, appSettings, RepositoryResourceActivitys,(CConnectionTx)null);
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceActivitys RepositoryResourceActivitys, CConnectionTx cnnTx)
            {
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // Each item is archived and logged one at a time, then the whole collection is
                    // deleted in a single data-access call; with an empty collection the loop does
                    // nothing and the bulk Delete still runs before the commit.
                    foreach (CERepositoryResourceActivity RepositoryResourceActivity in RepositoryResourceActivitys)
                    {
                        if (RepositoryResourceActivity.ShouldArchive())
                        {
                            CEArchive archive = new CEArchive(RepositoryResourceActivity, ForceInt(RepositoryResourceActivity.TransactionID, 0), "Deleted");
                            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                        }
                        LogEntity(appSettings, RepositoryResourceActivity, "Deleted\\");
                        new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceActivity, "Deleted\\", true, cnnTx);
                    }
                    // If any item's archive or log step throws, this bulk delete is never reached
                    // and archive writes already made on cnnTx are rolled back.
                    new CDARepositoryResourceActivity().Delete(AuthUserID, RepositoryResourceActivitys, cnnTx);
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
            /// Reads go straight to a new data-access instance and involve no transaction handling
            /// in this class.
            /// </summary>
            public virtual CERepositoryResourceActivity GetByPrimaryKey(int AuthUserID, int Resource_ID, int Activity_ID)
            {
                return new CDARepositoryResourceActivity().GetByPrimaryKey(AuthUserID, Resource_ID, Activity_ID);
            }

            public virtual CERepositoryResourceActivity GetByPrimaryKey(int AuthUserID, int Resource_ID, int Activity_ID, bool Deep_Load)
            {
                return new CDARepositoryResourceActivity().GetByPrimaryKey(AuthUserID, Resource_ID, Activity_ID);
            }

            /// <summary>
            /// Defaults are sorting by the RepositoryResourceActivityID column ascending and 0 for
            /// both page size and page number, leaving what 0 means to the data-access layer.
            /// </summary>
            public virtual CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin)
            {
                return new CDARepositoryResourceActivity().GetByForeignKey(AuthUserID, Resource_ID, Activity_ID, DocumentType_ID, Search, CanAdmin, enColRepositoryResourceActivity.RepositoryResourceActivityID, true, 0, 0);
            }

            public virtual CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
            {
                return new CDARepositoryResourceActivity().GetByForeignKey(AuthUserID, Resource_ID, Activity_ID, DocumentType_ID, Search, CanAdmin, SortColumn, SortAscending, PageSize, PageNum);
            }

            /// <summary>
            /// Argument order differs from GetByForeignKey: Keyword follows CanAdmin, and PageSize
            /// and PageNum come before SortColumn and SortAscending, so positional callers must
            /// follow this signature.
            /// </summary>
            public virtual CERepositoryResourceActivitys GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceActivity SortColumn, bool SortAscending)
            {
                return new CDARepositoryResourceActivity().GetSearchByForeignKey(AuthUserID, Resource_ID, Activity_ID, DocumentType_ID, Search, CanAdmin, Keyword, PageSize, PageNum, SortColumn, SortAscending);
            }

            public virtual CERepositoryResourceActivitys  GetAll(int AuthUserID)
            {
                return new CDARepositoryResourceActivity().GetAll(AuthUserID);
            }

            public virtual CERepositoryResourceActivitys  GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
            {
                return new CDARepositoryResourceActivity().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
            }

            public virtual CERepositoryResourceActivitys  GetSearchTop(int AuthUserID, string Keyword, int TopNum)
            {
                return new CDARepositoryResourceActivity().GetSearchTop(AuthUserID, Keyword, TopNum);
            }

            /// <summary>
            /// Builds a new CValidationResult and returns it without inspecting the user or the
            /// entity.
            /// </summary>
            public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourceActivity RepositoryResourceActivity)
            {
                CValidationResult vr = new CValidationResult();
                return vr;
            }

            
			/// <summary>
			/// PerformActionSingle and PerformActionMultiple pass only the user and the
			/// IServiceAction, with no connection argument at all.
			/// </summary>
			public virtual CERepositoryResourceActivity PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceActivity().PerformActionSingle(AuthUserID, action);
            }
            
			public virtual CERepositoryResourceActivitys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceActivity().PerformActionMultiple(AuthUserID, action);
            }
            
			/// <summary>
			/// Without a caller connection the Custom variants pass an explicit null cnnTx and,
			/// unlike Save and Delete, neither resolve, commit nor close it here.
			/// </summary>
			public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceActivity().PerformActionSingleCustom(AuthUserID, action,(CConnectionTx)null);
            }
            
			public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceActivity().PerformActionMultipleCustom(AuthUserID, action,(CConnectionTx)null);
            }
			
			/// <summary>
			/// The caller's cnnTx is forwarded as is; no commit, rollback or close happens in this
			/// class, so finishing the transaction rests with the caller or the data-access layer.
			/// </summary>
			public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
            {
                return new CDARepositoryResourceActivity().PerformActionSingleCustom(AuthUserID, action, cnnTx);
            }
			
			public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
            {
                return new CDARepositoryResourceActivity().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
            }			
        }
    }
}
