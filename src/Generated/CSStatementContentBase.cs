/*
 * Service methods for statement-content records, built on the CDAStatementContent data-access
 * class. Every Save overload ends in the six-argument Save, and every Delete overload ends in a
 * version that takes a transaction. Those methods resolve a CConnectionTx, archive the entity when
 * it asks for it, write or remove the row, and commit. On failure they roll back and rethrow, and
 * they close the transaction afterwards. Reads, searches and PerformAction calls are handed to a
 * new CDAStatementContent without any transaction handling here.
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
	public class CSStatementContentBase
	{
		#region Methods
		/// <summary>
		/// No caller transaction and deepSave false; this form and the two overloads below only
		/// fill in the missing arguments for the full Save.
		/// </summary>
		public virtual CEStatementContent Save(int AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent, String saveComment)
		{
			return Save(AuthUserID, appSettings, StatementContent, saveComment, (CConnectionTx)null, false);
		}

		public virtual CEStatementContent Save(int AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent, String saveComment, Boolean deepSave)
		{
			return Save(AuthUserID, appSettings, StatementContent, saveComment, (CConnectionTx)null, deepSave);
		}

		public virtual CEStatementContent Save(int AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent, String saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, StatementContent, saveComment, cnnTx, false);
		}

		/// <summary>
		/// The data layer saves first, and its returned entity, not the StatementContent argument,
		/// is what gets archived. The archive therefore reflects values the save assigned,
		/// including TransactionID.
		/// </summary>
		public virtual CEStatementContent Save(int AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent, String saveComment, CConnectionTx cnnTx, Boolean deepSave)
		{
			// Overloads without a transaction pass null here. This method commits or rolls back
			// whatever comes back and then closes it, even when it came from the caller.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEStatementContent newEnt = new CDAStatementContent().Save(AuthUserID, StatementContent, cnnTx);

				if (newEnt.ShouldArchive())
				{
                    // The archive comment is the caller's saveComment, and TransactionID passes
                    // through CLibraryUtils.ForceInt with 0 as the fallback argument.
                    var archiveEntity = new CEArchive((IArchiveable)newEnt, CLibraryUtils.ForceInt(newEnt.TransactionID, 0), saveComment);
                    archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
				}

				// Commit waits until both the entity and its optional archive are written on
				// cnnTx, so both go in under one commit.
				cnnTx.Commit();
				return newEnt;
			}
			catch (Exception ex)
			{
				// Every write made on cnnTx during this call is undone before the exception is
				// thrown again.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Closing happens on both paths, after Commit on success and after Rollback on
				// failure.
				cnnTx.Close();
			}

		}

		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent)
		{
			Delete(AuthUserID, appSettings, StatementContent, (CConnectionTx)null);
		}

		/// <summary>
		/// The archive is written with the fixed comment "Deleted" and the logs are taken before
		/// the row is removed, so both describe the record as it stood.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEStatementContent StatementContent, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (StatementContent.ShouldArchive())
				{
                    CEArchive archiveEntity = new CEArchive((IArchiveable)StatementContent, CLibraryUtils.ForceInt(StatementContent.TransactionID, 0), "Deleted");
                    archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
				}

				// Only appSettings is passed to LogEntity; LogArchives, called next, also receives
				// cnnTx.
				CLibraryUtils.LogEntity(appSettings, StatementContent, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, StatementContent, "Deleted\\", true, cnnTx);

				// This is the final write before Commit, so if it fails the archive saved above is
				// rolled back too.
				new CDAStatementContent().Delete(AuthUserID, StatementContent, cnnTx);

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

		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEStatementContents StatementContents)
		{
			Delete(AuthUserID, appSettings, StatementContents, (CConnectionTx)null);
		}

		/// <summary>
		/// Each item is archived and logged in turn, then the whole collection goes to the data
		/// layer in one Delete call, all under one transaction and one Commit. A failure partway
		/// through rolls back the archives already written. An empty collection skips the loop but
		/// still calls Delete and Commit.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEStatementContents StatementContents, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEStatementContent StatementContent in StatementContents)
				{
					if (StatementContent.ShouldArchive())
					{
                        CEArchive archiveEntity = new CEArchive((IArchiveable)StatementContent, CLibraryUtils.ForceInt(StatementContent.TransactionID, 0), "Deleted");
                        archiveEntity = new CSArchive().Save(AuthUserID, archiveEntity, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, StatementContent, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, StatementContent, "Deleted\\", true, cnnTx);
				}

				// The data layer receives the full collection once, after every item has been
				// archived and logged.
				new CDAStatementContent().Delete(AuthUserID, StatementContents, cnnTx);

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
		/// The key is the pair Statement_ID and Content_ID, and both overloads send only that pair
		/// to the data layer.
		/// </summary>
		public virtual CEStatementContent GetByPrimaryKey(int AuthUserID, Int32 Statement_ID, Int32 Content_ID)
		{
			return new CDAStatementContent().GetByPrimaryKey(AuthUserID, Statement_ID, Content_ID);
		}
		public virtual CEStatementContent GetByPrimaryKey(int AuthUserID, Int32 Statement_ID, Int32 Content_ID, Boolean Deep_Load)
		{
			return new CDAStatementContent().GetByPrimaryKey(AuthUserID, Statement_ID, Content_ID);
		}
		#endregion
		#region GetByForeignKey
		public virtual CEStatementContents GetByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 Content_ID)
		{
            // Fills in default(enColStatementContent) as the sort column, ascending order, and 0
            // for page size and page number.
            return new CDAStatementContent().GetByForeignKey(AuthUserID, Statement_ID, Content_ID, default(enColStatementContent), true, 0, 0);
		}

		public virtual CEStatementContents GetByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 Content_ID, enColStatementContent SortColumn, Boolean SortAscending, Int32 PageSize, Int32 PageNum)
		{
			return new CDAStatementContent().GetByForeignKey(AuthUserID, Statement_ID, Content_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Keyword and paging come before the sort settings here, which is a different order from
		/// GetByForeignKey, and they are forwarded in that order.
		/// </summary>
		public virtual CEStatementContents GetSearchByForeignKey(int AuthUserID, Int32 Statement_ID, Int32 Content_ID, String Keyword, Int32 PageSize, Int32 PageNum, enColStatementContent SortColumn, Boolean SortAscending)
		{
			return new CDAStatementContent().GetSearchByForeignKey(AuthUserID, Statement_ID, Content_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		#endregion
		#region All
		public virtual CEStatementContents GetAll(int AuthUserID)
		{
			return new CDAStatementContent().GetAll(AuthUserID);
		}
		#endregion
		#region GetSearch
		public virtual CEStatementContents GetSearch(int AuthUserID, String Keyword, Int32 PageSize, Int32 PageNum)
		{
			return new CDAStatementContent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		/// <summary>
		/// This takes a TopNum count in place of the PageSize and PageNum that GetSearch uses.
		/// </summary>
		public virtual CEStatementContents GetSearchTop(int AuthUserID, String Keyword, Int32 TopNum)
		{
			return new CDAStatementContent().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion
		#region Validation
		public virtual CValidationResult Validate(int AuthUserID, CEStatementContent StatementContent)
		{
			CValidationResult result = new CValidationResult();

			return result;
		}
		#endregion
		#region PerformAction
		public virtual CEStatementContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAStatementContent().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEStatementContents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAStatementContent().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// The overloads without cnnTx give the data layer null as the transaction, and those with
		/// cnnTx forward it unchanged. None of them commits or closes it.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAStatementContent().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAStatementContent().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAStatementContent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action,CConnectionTx cnnTx)
		{
			return new CDAStatementContent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
	}
}
