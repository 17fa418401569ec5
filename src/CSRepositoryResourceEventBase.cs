/*
 * Service layer for repository resource event records: each call builds a new
 * CDARepositoryResourceEvent and delegates to it, wrapping writes in a transaction with optional
 * archiving. The short Save and Delete overloads supply a null connection and a false deepSave
 * flag and pass into the full overload. That overload resolves a CConnectionTx, performs the write
 * together with any archive and log steps on it, and then commits. On error it rolls back and
 * rethrows, and it closes the connection in a finally block. Lookups and PerformAction calls
 * forward directly to the data-access class without committing or closing anything here.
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
        /// The class holds no state; every method creates the CDARepositoryResourceEvent or
        /// CSArchive instances it needs, and steps within one call share only the connection.
        /// </summary>
        public class CSRepositoryResourceEventBase
        {
            /// <summary>
            /// Shortest Save: no caller connection, deepSave false, resolved by the six-argument
            /// overload.
            /// </summary>
            public virtual CERepositoryResourceEvent Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent, string saveComment)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceEvent, saveComment,(CConnectionTx)null, false);
            }

            public virtual CERepositoryResourceEvent Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent, string saveComment, bool deepSave)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceEvent, saveComment, null, deepSave);
            }

            public virtual CERepositoryResourceEvent Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent, string saveComment, CConnectionTx cnnTx)
            {
                return Save(AuthUserID, appSettings, RepositoryResourceEvent, saveComment, cnnTx, false);
            }

            public virtual CERepositoryResourceEvent Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent, string saveComment, CConnectionTx cnnTx, bool deepSave)
            {
                // The resolved connection is reused for the data-access save and the archive save,
                // which is what lets one commit or rollback cover both.
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // Archiving and the return value use the entity handed back by the data-access
                    // Save rather than the argument object.
                    CERepositoryResourceEvent retValue = new CDARepositoryResourceEvent().Save(AuthUserID, RepositoryResourceEvent, cnnTx);
                    if (retValue.ShouldArchive())
                    {
                        // TransactionID goes through ForceInt with 0 as the fallback value, and
                        // saveComment is stored as the archive comment.
                        CEArchive archive = new CEArchive(retValue, ForceInt(retValue.TransactionID, 0), saveComment);
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    // The commit is reached only if the row write and the optional archive both
                    // succeed.
                    cnnTx.Commit();
                    return retValue;
                }
                catch (Exception ex)
                {
                    // Rollback undoes the row and archive writes made on this connection, then the
                    // exception is rethrown.
                    cnnTx.Rollback();
                    throw ex;
                }
                finally
                {
                    // Close is called in every path, whether the connection came from the caller
                    // or was obtained by GetConnectionTx.
                    cnnTx.Close();
                }
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent)
            {
                Delete(AuthUserID, appSettings, RepositoryResourceEvent,(CConnectionTx)null);
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvent RepositoryResourceEvent, CConnectionTx cnnTx)
            {
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // Archiving and logging happen before the row is removed, so they work from
                    // the entity passed in; a throw in any step skips the delete and rolls back.
                    if (RepositoryResourceEvent.ShouldArchive())
                    {
                        // Deletions are archived with the fixed comment "Deleted".
                        CEArchive archive = new CEArchive(RepositoryResourceEvent, ForceInt(RepositoryResourceEvent.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    // LogEntity takes no connection, while LogArchives gets cnnTx, the same
                    // "Deleted\\" tag and a true flag.
                    LogEntity(appSettings, RepositoryResourceEvent, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceEvent, "Deleted\\", true, cnnTx);
                    new CDARepositoryResourceEvent().Delete(AuthUserID, RepositoryResourceEvent, cnnTx);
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

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvents RepositoryResourceEvents)
            {
                Delete(AuthUserID, appSettings, RepositoryResourceEvents,(CConnectionTx)null);
            }

            public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceEvents RepositoryResourceEvents, CConnectionTx cnnTx)
            {
                cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
                try
                {
                    // Per-item archive and log steps run in a loop, followed by one data-access
                    // call that deletes the whole collection; an empty collection skips the loop
                    // but still reaches that call and the commit.
                    foreach (CERepositoryResourceEvent RepositoryResourceEvent in RepositoryResourceEvents)
                    {
                        if (RepositoryResourceEvent.ShouldArchive())
                        {
                            CEArchive archive = new CEArchive(RepositoryResourceEvent, ForceInt(RepositoryResourceEvent.TransactionID, 0), "Deleted");
                            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                        }
                        LogEntity(appSettings, RepositoryResourceEvent, "Deleted\\");
                        new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceEvent, "Deleted\\", true, cnnTx);
                    }
                    // This bulk delete runs only after every item has been archived and logged; an
                    // earlier throw leaves it unreached and rolls back archive writes made on
                    // cnnTx.
                    new CDARepositoryResourceEvent().Delete(AuthUserID, RepositoryResourceEvents, cnnTx);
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
            /// Lookups open no transaction in this class and return whatever the data-access call
            /// returns.
            /// </summary>
            public virtual CERepositoryResourceEvent GetByPrimaryKey(int AuthUserID, int Resource_ID, int Event_ID)
            {
                return new CDARepositoryResourceEvent().GetByPrimaryKey(AuthUserID, Resource_ID, Event_ID);
            }

            public virtual CERepositoryResourceEvent GetByPrimaryKey(int AuthUserID, int Resource_ID, int Event_ID, bool Deep_Load)
            {
                return new CDARepositoryResourceEvent().GetByPrimaryKey(AuthUserID, Resource_ID, Event_ID);
            }

            public virtual CERepositoryResourceEvents GetByForeignKey(int AuthUserID, int Resource_ID, int Event_ID, int DocumentType_ID, string Search, int CanAdmin)
            {
                // Defaults are ascending sort on the RepositoryResourceEventID column and 0 for
                // page size and page number, with their meaning left to the data-access layer.
                return new CDARepositoryResourceEvent().GetByForeignKey(AuthUserID, Resource_ID, Event_ID, DocumentType_ID, Search, CanAdmin, enColRepositoryResourceEvent.RepositoryResourceEventID, true, 0, 0);
            }

            public virtual CERepositoryResourceEvents GetByForeignKey(int AuthUserID, int Resource_ID, int Event_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
            {
                return new CDARepositoryResourceEvent().GetByForeignKey(AuthUserID, Resource_ID, Event_ID, DocumentType_ID, Search, CanAdmin, SortColumn, SortAscending, PageSize, PageNum);
            }

            /// <summary>
            /// Parameters are ordered differently from GetByForeignKey: Keyword sits after
            /// CanAdmin, and paging arguments precede the sort arguments.
            /// </summary>
            public virtual CERepositoryResourceEvents GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Event_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceEvent SortColumn, bool SortAscending)
            {
                return new CDARepositoryResourceEvent().GetSearchByForeignKey(AuthUserID, Resource_ID, Event_ID, DocumentType_ID, Search, CanAdmin, Keyword, PageSize, PageNum, SortColumn, SortAscending);
            }

            public virtual CERepositoryResourceEvents  GetAll(int AuthUserID)
            {
                return new CDARepositoryResourceEvent().GetAll(AuthUserID);
            }

            public virtual CERepositoryResourceEvents  GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
            {
                return new CDARepositoryResourceEvent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
            }

            public virtual CERepositoryResourceEvents  GetSearchTop(int AuthUserID, string Keyword, int TopNum)
            {
                return new CDARepositoryResourceEvent().GetSearchTop(AuthUserID, Keyword, TopNum);
            }

            /// <summary>
            /// Returns a newly created CValidationResult without looking at the user or the event.
            /// </summary>
            public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourceEvent RepositoryResourceEvent)
            {
                CValidationResult vr = new CValidationResult();
                return vr;
            }

            
			/// <summary>
			/// These two calls forward only the user and the IServiceAction, with no connection
			/// argument.
			/// </summary>
			public virtual CERepositoryResourceEvent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceEvent().PerformActionSingle(AuthUserID, action);
            }
            
			public virtual CERepositoryResourceEvents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceEvent().PerformActionMultiple(AuthUserID, action);
            }
            
			/// <summary>
			/// The Custom overloads without a connection pass null for cnnTx explicitly and do not
			/// commit or close anything themselves.
			/// </summary>
			public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceEvent().PerformActionSingleCustom(AuthUserID, action,(CConnectionTx)null);
            }
            
			public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
            {
                return new CDARepositoryResourceEvent().PerformActionMultipleCustom(AuthUserID, action,(CConnectionTx)null);
            }
			
			/// <summary>
			/// The caller's cnnTx is forwarded unchanged, and nothing here commits, rolls back or
			/// closes it.
			/// </summary>
			public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
            {
                return new CDARepositoryResourceEvent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
            }
			
			public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
            {
                return new CDARepositoryResourceEvent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
            }			
        }
    }
}
