/*
 * Service methods for reference-file records, built on the CDAReferenceFile data-access class.
 * Save and Delete run inside a CConnectionTx: the transaction is resolved first, the data layer
 * writes the entity, an archive copy is written when the entity asks for one, and then the work is
 * committed. On any exception the work is rolled back and the exception is rethrown, and the
 * transaction is closed in every outcome. Lookups, searches and the PerformAction calls go
 * straight to a new CDAReferenceFile and open no transaction here.
 */
using System;
using System.Web;

using Base.Data.DataAccess.Generated;
using Base.Business.Entities.Generated;
using Welravia.Web.Utils;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
	public class CSReferenceFileBase
	{
		#region Methods
		/// <summary>
		/// Shortest Save form: no caller transaction and no deep save; like the next two overloads,
		/// it forwards to the six-argument Save, where all the work happens.
		/// </summary>
		public virtual CEReferenceFile Save(int AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile, String saveComment)
		{
			return Save(AuthUserID, appSettings, ReferenceFile, saveComment, (CConnectionTx)null, false);
		}

		public virtual CEReferenceFile Save(int AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile, String saveComment, Boolean deepSave)
		{
			return Save(AuthUserID, appSettings, ReferenceFile, saveComment, (CConnectionTx)null, deepSave);
		}

		public virtual CEReferenceFile Save(int AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile, String saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ReferenceFile, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Order matters here: the archive is built from newEnt, the entity returned by the data
		/// layer, not from the input. It therefore carries what the data layer set, such as
		/// TransactionID. The archive is written on the same cnnTx, so a failure there also undoes
		/// the entity save.
		/// </summary>
		public virtual CEReferenceFile Save(int AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile, String saveComment, CConnectionTx cnnTx, Boolean deepSave)
		{
			// The overloads without a transaction pass null here. Whatever GetConnectionTx returns
			// is committed or rolled back and then closed by this method, even when the caller
			// supplied it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEReferenceFile newEnt = new CDAReferenceFile().Save(AuthUserID, ReferenceFile, cnnTx);

				if (newEnt.ShouldArchive())
				{
                    // TransactionID goes through CLibraryUtils.ForceInt with 0 as its fallback
                    // argument, and the caller's saveComment becomes the archive comment.
                    var archiveEntity = new CEArchive((IArchiveable)newEnt, CLibraryUtils.ForceInt(newEnt.TransactionID, 0), saveComment);
                    archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
				}

				// Commit comes only after both the entity row and any archive row are written, so
				// the two are committed together.
				cnnTx.Commit();
				return newEnt;
			}
			catch (Exception ex)
			{
				// Undoes the writes made on cnnTx in this call before the exception goes back to
				// the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// This runs after either Commit or Rollback, so the transaction is closed whether
				// the save succeeded or failed.
				cnnTx.Close();
			}

		}

		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile)
		{
			Delete(AuthUserID, appSettings, ReferenceFile, (CConnectionTx)null);
		}

		/// <summary>
		/// Single delete. The archive and logs are written before the row is removed, so they
		/// record the entity as it was. The archive comment is the fixed text "Deleted", not a
		/// caller comment.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEReferenceFile ReferenceFile, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (ReferenceFile.ShouldArchive())
				{
                    CEArchive archiveEntity = new CEArchive((IArchiveable)ReferenceFile, CLibraryUtils.ForceInt(ReferenceFile.TransactionID, 0), "Deleted");
                    archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
				}

				// LogEntity receives appSettings but not cnnTx, while LogArchives on the next line
				// does receive cnnTx.
				CLibraryUtils.LogEntity(appSettings, ReferenceFile, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ReferenceFile, "Deleted\\", true, cnnTx);

				// Removing the row is the last write before Commit. If it throws, the archive
				// written above is rolled back with it.
				new CDAReferenceFile().Delete(AuthUserID, ReferenceFile, cnnTx);

				cnnTx.Commit();
				return;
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

		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEReferenceFiles ReferenceFiles)
		{
			Delete(AuthUserID, appSettings, ReferenceFiles, (CConnectionTx)null);
		}

		/// <summary>
		/// Batch delete: each item is archived and logged in turn, then the whole collection is
		/// deleted in one data-layer call, and one Commit covers all of it. An exception on any
		/// item rolls back the archives already written for earlier items. An empty collection
		/// skips the loop but still reaches the data-layer Delete and Commit.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEReferenceFiles ReferenceFiles, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEReferenceFile ReferenceFile in ReferenceFiles)
				{
					if (ReferenceFile.ShouldArchive())
					{
                        CEArchive archiveEntity = new CEArchive((IArchiveable)ReferenceFile, CLibraryUtils.ForceInt(ReferenceFile.TransactionID, 0), "Deleted");
                        archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, ReferenceFile, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ReferenceFile, "Deleted\\", true, cnnTx);
				}

				// The collection is passed whole here, after the loop, instead of being deleted
				// item by item inside it.
				new CDAReferenceFile().Delete(AuthUserID, ReferenceFiles, cnnTx);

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
		/// A record is identified by the pair Statement_ID and File_ID; both overloads pass exactly
		/// that pair to the data layer.
		/// </summary>
		public virtual CEReferenceFile GetByPrimaryKey(int AuthUserID, Int32 Statement_ID, Int32 File_ID)
		{
			return new CDAReferenceFile().GetByPrimaryKey(AuthUserID, Statement_ID, File_ID);
		}
		public virtual CEReferenceFile GetByPrimaryKey(int AuthUserID, Int32 Statement_ID, Int32 File_ID, Boolean Deep_Load)
		{
			return new CDAReferenceFile().GetByPrimaryKey(AuthUserID, Statement_ID, File_ID);
		}
		#endregion
		#region GetByForeignKey
		public virtual CEReferenceFiles GetByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 File_ID, Int32 ValueMessageID)
		{
            // Uses default(enColReferenceFile) as the sort column, ascending order, and 0 for both
            // page size and page number.
            return new CDAReferenceFile().GetByForeignKey(AuthUserID, Statement_ID, File_ID, ValueMessageID, default(enColReferenceFile), true, 0, 0);
		}

		public virtual CEReferenceFiles GetByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 File_ID, Int32 ValueMessageID, enColReferenceFile SortColumn, Boolean SortAscending, Int32 PageSize, Int32 PageNum)
		{
			return new CDAReferenceFile().GetByForeignKey(AuthUserID, Statement_ID, File_ID, ValueMessageID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// The argument order differs from GetByForeignKey: Keyword, PageSize and PageNum come
		/// before the sort settings, and are forwarded in that same order.
		/// </summary>
		public virtual CEReferenceFiles GetSearchByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 File_ID, Int32 ValueMessageID, String Keyword, Int32 PageSize, Int32 PageNum, enColReferenceFile SortColumn, Boolean SortAscending)
		{
			return new CDAReferenceFile().GetSearchByForeignKey(AuthUserID, Statement_ID, File_ID, ValueMessageID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		#endregion
		#region All
		public virtual CEReferenceFiles GetAll(int AuthUserID)
		{
			return new CDAReferenceFile().GetAll(AuthUserID);
		}
		#endregion
		#region GetSearch
		public virtual CEReferenceFiles GetSearch(int AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
		{
			return new CDAReferenceFile().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// Where GetSearch takes PageSize and PageNum, this takes a single TopNum count.
		/// </summary>
		public virtual CEReferenceFiles GetSearchTop(int AuthUserID, String Keyword, Int32 TopNum)
		{
			return new CDAReferenceFile().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion
		#region Validation
		public virtual CValidationResult Validate(int AuthUserID, CEReferenceFile ReferenceFile)
		{
			CValidationResult result = new CValidationResult();

			return result;
		}
		#endregion
		#region PerformAction
		public virtual CEReferenceFile PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAReferenceFile().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEReferenceFiles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAReferenceFile().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// The Custom overloads without cnnTx pass null as the data layer's transaction, and those
		/// with cnnTx forward it. None of the PerformAction methods commits or closes a
		/// transaction.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAReferenceFile().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAReferenceFile().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAReferenceFile().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action,CConnectionTx cnnTx)
		{
			return new CDAReferenceFile().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
	}
}
