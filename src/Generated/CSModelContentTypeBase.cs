/*
 * Wraps the model-content-type data-access class in service methods that run saves and deletes
 * inside one connection transaction and record archive entries with them. Every save and delete
 * overload funnels into one full form. That form gets a transaction, calls the data layer and
 * archives the entity when it asks for it, then commits; any exception triggers a rollback and
 * rethrow, and the transaction is closed either way. The retrievers, Validate and the action
 * methods simply delegate to a new data-access object per call, and the class keeps no fields
 * between calls.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Service;
using Base.Business.Entities.Generated;


namespace Base.Business.Service.Generated
{
	public class CSModelContentTypeBase
	{
		#region Save/Update

		/// <summary>
		/// Forwards with no transaction and deepSave false to the six-argument overload.
		/// </summary>
		public virtual CEModelContentType Save(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType, string saveComment)
		{
			return Save(AuthUserID, appSettings, ModelContentType, saveComment, null, false);
		}

		public virtual CEModelContentType Save(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ModelContentType, saveComment, null, deepSave);
		}

		public virtual CEModelContentType Save(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ModelContentType, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Whatever GetConnectionTx returns for cnnTx is committed, rolled back and closed here,
		/// including when the caller supplied its own transaction.
		/// </summary>
		public virtual CEModelContentType Save(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CDAModelContentType DA = new CDAModelContentType(); 
				// Reassigning from the data layer's result means ShouldArchive, TransactionID and
				// the return value all reflect the entity as saved.
				ModelContentType = DA.Save(AuthUserID, ModelContentType, cnnTx);

				// The archive is written on the same transaction after the save, so a failure
				// while archiving undoes the save through the catch block.
				if (ModelContentType.ShouldArchive())
				{
					// TransactionID is forced to an int for the archive, and saveComment is handed
					// to the archive constructor.
					CEArchive archive = new CEArchive(ModelContentType, CLibraryUtils.ForceInt(ModelContentType.TransactionID), saveComment);

					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Reached only when the save and optional archive both succeed; Close in the
				// finally block runs on every path.
				cnnTx.Commit();
				return ModelContentType;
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType)
		{
			Delete(AuthUserID, appSettings, ModelContentType, null);
		}

		/// <summary>
		/// Archiving and logging come before DA.Delete, so both are built from the entity before it
		/// is removed inside the transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelContentType ModelContentType, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (ModelContentType.ShouldArchive())
				{
					CEArchive archive = new CEArchive(ModelContentType, CLibraryUtils.ForceInt(ModelContentType.TransactionID), "Deleted");

					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Logs the entity and then its archives, both under the "Deleted\" suffix, with
				// the archive log on the open transaction.
				CLibraryUtils.LogEntity(appSettings, ModelContentType, "Deleted" + "\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ModelContentType, "Deleted" + "\\", true, cnnTx);

				CDAModelContentType DA = new CDAModelContentType();
				DA.Delete(AuthUserID, ModelContentType, cnnTx);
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

		/* Bulk Delete */
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelContentTypes ModelContentTypes)
		{
			Delete(AuthUserID, appSettings, ModelContentTypes, null);
		}

		/* Bulk Delete */
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelContentTypes ModelContentTypes, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEModelContentType entity in ModelContentTypes)
				{
					if (entity.ShouldArchive())
					{
						CEArchive archive = new CEArchive(entity, CLibraryUtils.ForceInt(entity.TransactionID), "Deleted");

						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, entity, "Deleted" + "\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, entity, "Deleted" + "\\", true, cnnTx);
				}

				CDAModelContentType DA = new CDAModelContentType();
				DA.Delete(AuthUserID, ModelContentTypes, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (Exception ex)
			{
				// One exception from any entity's archive or log step, or from the bulk delete,
				// rolls back all work done on this transaction.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		#endregion

		#region Retrievers

		public virtual CEModelContentType GetByPrimaryKey(int AuthUserID, int ModelContentType_ID)
		{
			return new CDAModelContentType().GetByPrimaryKey(AuthUserID, ModelContentType_ID);
		}

		public virtual CEModelContentType GetByPrimaryKey(int AuthUserID, int ModelContentType_ID, bool Deep_Load)
		{
			// Resolves the same way as the two-argument overload, passing only the key to the data
			// layer.
			return new CDAModelContentType().GetByPrimaryKey(AuthUserID, ModelContentType_ID);
		}

		public virtual CEModelContentTypes GetByForeignKey(int AuthUserID)
		{
			// Takes no filter values: lists with sort column enColModelContentType.Null,
			// ascending, and 0 for page size and page number.
			return new CDAModelContentType().GetByForeignKey(AuthUserID, enColModelContentType.Null, true, 0, 0);
		}

		public virtual CEModelContentTypes GetByForeignKey(int AuthUserID, enColModelContentType SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAModelContentType().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEModelContentTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModelContentType SortColumn, bool SortAscending)
		{
			// Paging arguments precede the sort arguments here, the reverse of GetByForeignKey.
			return new CDAModelContentType().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEModelContentTypes GetAll(int AuthUserID)
		{
			return new CDAModelContentType().GetAll(AuthUserID);
		}

		public virtual CEModelContentTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAModelContentType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEModelContentTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAModelContentType().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion

		public virtual CValidationResult Validate(int AuthUserID, CEModelContentType ModelContentType)
		{
			// Returns a new CValidationResult with nothing added; a derived class can override
			// this virtual method to add checks.
			CValidationResult result = new CValidationResult();

			return result;
		}

		public virtual CEModelContentType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The action is passed with the user ID to a new data-access object; appSettings is
			// not passed on.
			return new CDAModelContentType().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEModelContentTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAModelContentType().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAModelContentType().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAModelContentType().PerformActionMultipleCustom(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// cnnTx is passed to the data layer without a commit or close here, so finishing the
			// transaction is left to the caller.
			return new CDAModelContentType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAModelContentType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
