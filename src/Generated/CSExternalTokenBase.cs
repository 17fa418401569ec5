/*
 * Wraps the external-token data-access class in service methods that run saves and deletes inside
 * one connection transaction and write archive entries alongside them. Every save and delete
 * overload narrows to one full form. That form gets a transaction, calls the data layer and writes
 * an archive row when the entity asks for one, then commits; on any exception it rolls back and
 * rethrows, and it closes the transaction in every case. Retrieval and action methods hand their
 * arguments straight to a fresh data-access object and add no transaction handling of their own.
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
	public class CSExternalTokenBase
	{
		#region Save/Update

		/// <summary>
		/// Forwards with no transaction and deepSave false, so the six-argument overload does all
		/// the work.
		/// </summary>
		public virtual CEExternalToken Save(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken, string saveComment)
		{
			return Save(AuthUserID, appSettings, ExternalToken, saveComment, null, false);
		}

		public virtual CEExternalToken Save(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ExternalToken, saveComment, null, deepSave);
		}

		public virtual CEExternalToken Save(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ExternalToken, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Commit, Rollback and Close are all called on whatever GetConnectionTx returns for cnnTx,
		/// so a transaction passed in by a caller goes through those calls here as well.
		/// </summary>
		public virtual CEExternalToken Save(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CDAExternalToken DA = new CDAExternalToken(); 
				// The entity is reassigned from the data layer's result, so the archive check, the
				// TransactionID used below and the returned value all come from the saved entity.
				ExternalToken = DA.Save(AuthUserID, ExternalToken, cnnTx);

				// Archiving runs after the save and inside the same transaction, so an exception
				// here reaches the catch block and rolls back the save too.
				if (ExternalToken.ShouldArchive())
				{
					// ForceInt turns TransactionID into an int for the archive, and the caller's
					// saveComment is passed to the archive constructor.
					CEArchive archive = new CEArchive(ExternalToken, CLibraryUtils.ForceInt(ExternalToken.TransactionID), saveComment);

					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit is reached only after the save and any archive write succeed; the finally
				// block closes the transaction on success and failure alike.
				cnnTx.Commit();
				return ExternalToken;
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken)
		{
			Delete(AuthUserID, appSettings, ExternalToken, null);
		}

		/// <summary>
		/// The archive and log entries are made before the data-layer delete, so they are built
		/// from the entity before it is removed within this transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalToken ExternalToken, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (ExternalToken.ShouldArchive())
				{
					CEArchive archive = new CEArchive(ExternalToken, CLibraryUtils.ForceInt(ExternalToken.TransactionID), "Deleted");

					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// The entity is logged under a "Deleted\" suffix, then its archives are logged
				// with the same suffix on the open transaction.
				CLibraryUtils.LogEntity(appSettings, ExternalToken, "Deleted" + "\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalToken, "Deleted" + "\\", true, cnnTx);

				CDAExternalToken DA = new CDAExternalToken();
				DA.Delete(AuthUserID, ExternalToken, cnnTx);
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
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalTokens ExternalTokens)
		{
			Delete(AuthUserID, appSettings, ExternalTokens, null);
		}

		/* Bulk Delete */
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalTokens ExternalTokens, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEExternalToken entity in ExternalTokens)
				{
					if (entity.ShouldArchive())
					{
						CEArchive archive = new CEArchive(entity, CLibraryUtils.ForceInt(entity.TransactionID), "Deleted");

						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, entity, "Deleted" + "\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, entity, "Deleted" + "\\", true, cnnTx);
				}

				CDAExternalToken DA = new CDAExternalToken();
				DA.Delete(AuthUserID, ExternalTokens, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (Exception ex)
			{
				// An exception from any entity's archive or log step, or from the bulk delete,
				// rolls back everything done in this transaction.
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

		public virtual CEExternalToken GetByPrimaryKey(int AuthUserID, int Token_ID)
		{
			return new CDAExternalToken().GetByPrimaryKey(AuthUserID, Token_ID);
		}

		public virtual CEExternalToken GetByPrimaryKey(int AuthUserID, int Token_ID, bool Deep_Load)
		{
			// Resolves the same way as the two-argument overload; the data layer receives only the
			// key.
			return new CDAExternalToken().GetByPrimaryKey(AuthUserID, Token_ID);
		}

		public virtual CEExternalTokens GetByForeignKey(int AuthUserID, int TokenType_ID, String Name, string SearchCriteria)
		{
			// Default listing: sort column enColExternalToken.Null, ascending, and 0 for both page
			// size and page number.
			return new CDAExternalToken().GetByForeignKey(AuthUserID, TokenType_ID, Name, SearchCriteria, enColExternalToken.Null, true, 0, 0);
		}

		public virtual CEExternalTokens GetByForeignKey(int AuthUserID, int TokenType_ID, String Name, string SearchCriteria, enColExternalToken SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAExternalToken().GetByForeignKey(AuthUserID, TokenType_ID, Name, SearchCriteria, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEExternalTokens GetSearchByForeignKey(int AuthUserID, int TokenType_ID, String Name, string SearchCriteria, string Keyword, int PageSize, int PageNum, enColExternalToken SortColumn, bool SortAscending)
		{
			// The paging arguments come before the sort arguments here, the reverse of
			// GetByForeignKey, so callers must match this order.
			return new CDAExternalToken().GetSearchByForeignKey(AuthUserID, TokenType_ID, Name, SearchCriteria, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEExternalTokens GetAll(int AuthUserID)
		{
			return new CDAExternalToken().GetAll(AuthUserID);
		}

		public virtual CEExternalTokens GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAExternalToken().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEExternalTokens GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAExternalToken().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion

		public virtual CValidationResult Validate(int AuthUserID, CEExternalToken ExternalToken)
		{
			// Returns a new CValidationResult with nothing added; since the method is virtual, a
			// derived class can supply real checks.
			CValidationResult result = new CValidationResult();

			return result;
		}

		public virtual CEExternalToken PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Action methods pass only the user ID and the action to a new data-access object;
			// appSettings is not forwarded.
			return new CDAExternalToken().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEExternalTokens PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalToken().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalToken().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalToken().PerformActionMultipleCustom(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// These overloads hand cnnTx to the data layer and neither commit nor close it, so the
			// caller must finish the transaction.
			return new CDAExternalToken().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAExternalToken().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
