/*
 * Provides the service operations for user content export records, which are keyed by six IDs:
 * ClassificationPlatform_ID, User_ID, EditorGroup_ID, Content_ID, ValueMessage_ID and
 * Statement_ID. Each method creates a CDAUserContentExport and delegates to it. Save and delete
 * wrap the data-layer work and any CSArchive archive or log writes in one CConnectionTx,
 * committing on success, rolling back and rethrowing on an exception, and closing it in finally.
 * Convenience overloads supply defaults and funnel into the longest overload, while lookups,
 * searches and actions run without the transaction wrapper.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// No fields are kept, and every member is virtual so a derived service can replace single
	/// operations.
	/// </summary>
	public class CSUserContentExportBase
	{
		/// <summary>
		/// Forwards with no connection and deepSave false to the six-argument Save that handles the
		/// transaction.
		/// </summary>
		public virtual CEUserContentExport Save(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport, string saveComment)
		{
			return Save(AuthUserID, appSettings, UserContentExport, saveComment, null, false);
		}

		/// <summary>
		/// Passes deepSave on but leaves the connection to CConnectionTx.GetConnectionTx in the
		/// six-argument overload.
		/// </summary>
		public virtual CEUserContentExport Save(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, UserContentExport, saveComment, null, deepSave);
		}

        /// <summary>
        /// Joins the save to a CConnectionTx the caller already has, with deepSave false.
        /// </summary>
        public virtual CEUserContentExport Save(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, UserContentExport, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Persists through the data layer and then archives the returned entity, so the archive
        /// carries the TransactionID produced by this save. The data row and the archive row commit
        /// or roll back together because both use cnnTx.
        /// </summary>
        public virtual CEUserContentExport Save(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // All later calls use this returned connection object rather than the incoming
            // parameter.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
				CEUserContentExport cEUserContentExport = cdaUserContentExport.Save(AuthUserID, UserContentExport, cnnTx);

                // The archive check is made on the entity returned by the data layer, not on the
                // caller's argument.
                if (cEUserContentExport.ShouldArchive())
                {
                    // The caller's saveComment is stored as the archive comment; TransactionID
                    // goes through ForceInt with 0 as its fallback argument.
                    CEArchive archive = new CEArchive(cEUserContentExport, CLibraryUtils.ForceInt(cEUserContentExport.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Reached only when the data save and any archive save returned without throwing.
                cnnTx.Commit();

                return cEUserContentExport;
            }
            catch (Exception ex)
            {
                // Undoes both the data save and any archive row from this call before the
                // exception propagates.
                cnnTx.Rollback();

                throw ex;

            }
            finally
            {
                // Runs after Commit or Rollback, whichever path was taken.
                cnnTx.Close();
            }
        }

		/// <summary>
		/// Forwards a null connection so the four-argument overload obtains, commits and closes the
		/// transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport)
		{
			Delete(AuthUserID, appSettings, UserContentExport, null);
		}

		/// <summary>
		/// The order is archive, then log, then delete, so the archive and log entries are written
		/// from the entity before its row is removed. All of these steps share cnnTx, so a failure
		/// anywhere removes nothing.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserContentExport UserContentExport, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (UserContentExport.ShouldArchive())
				{
					// Deletion archives use the fixed comment "Deleted".
					CEArchive archive = new CEArchive(UserContentExport, CLibraryUtils.ForceInt(UserContentExport.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Both logging calls use the "Deleted\" prefix; LogArchives also takes cnnTx, like
				// the archive save before it.
				CLibraryUtils.LogEntity(appSettings, UserContentExport, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, UserContentExport, @"Deleted\", true, cnnTx);

				CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
				// The data-layer delete comes last, so any earlier exception leaves the record
				// untouched after rollback.
				cdaUserContentExport.Delete(AuthUserID, UserContentExport, cnnTx);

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
		/// Collection form of Delete that forwards a null connection to the overload that manages
		/// the transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserContentExports UserContentExports)
		{
			Delete(AuthUserID, appSettings, UserContentExports, null);
		}

		/// <summary>
		/// Processes items one by one for archiving and logging, then deletes the whole collection
		/// in a single data-layer call and commits once. An exception on any item also rolls back
		/// the archives of the items before it. An empty collection skips the loop but still
		/// reaches the data-layer Delete and the commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEUserContentExports UserContentExports, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CEUserContentExport UserContentExport in UserContentExports)
				{
					if (UserContentExport.ShouldArchive())
					{
						CEArchive archive = new CEArchive(UserContentExport, CLibraryUtils.ForceInt(UserContentExport.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, UserContentExport, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, UserContentExport, @"Deleted\", true, cnnTx);

				}

				CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
				cdaUserContentExport.Delete(AuthUserID, UserContentExports, cnnTx);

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
		/// Looks up one record by all six key parts, passed in the same order to the data layer
		/// without a transaction.
		/// </summary>
		public virtual CEUserContentExport GetByPrimaryKey(int AuthUserID
			, int ClassificationPlatform_ID
			, int User_ID
			, int EditorGroup_ID
			, int Content_ID
			, int ValueMessage_ID
			, int Statement_ID)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetByPrimaryKey(AuthUserID, ClassificationPlatform_ID, User_ID, EditorGroup_ID, Content_ID, ValueMessage_ID, Statement_ID);
		}
		public virtual CEUserContentExport GetByPrimaryKey(int AuthUserID
			, int ClassificationPlatform_ID
			, int User_ID
			, int EditorGroup_ID
			, int Content_ID
			, int ValueMessage_ID
			, int Statement_ID
			, bool Deep_Load)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetByPrimaryKey(AuthUserID, ClassificationPlatform_ID, User_ID, EditorGroup_ID, Content_ID, ValueMessage_ID, Statement_ID);
		}
		
		/// <summary>
		/// Forwards all nine filter arguments and defaults the sort to enColUserContentExport.IID
		/// ascending, with 0 for both page size and page number. What those zeros mean is decided
		/// by the data layer.
		/// </summary>
		public virtual CEUserContentExports GetByForeignKey(int AuthUserID
			, int ClassificationPlatform_ID
			, int User_ID
			, int EditorGroupID
			, int ContentID
			, int ValueMessageID
			, int StatementID
			, int IsValidateForeignKey
			, int ContextParentEditorGroupID)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, User_ID, EditorGroupID, ContentID, ValueMessageID, StatementID, IsValidateForeignKey, ContextParentEditorGroupID, enColUserContentExport.IID, true, 0, 0);
		}
		/// <summary>
		/// Full form of the filtered listing; the filter arguments precede the sort column,
		/// direction, page size and page number.
		/// </summary>
		public virtual CEUserContentExports GetByForeignKey(int AuthUserID
			, int ClassificationPlatform_ID
			, int User_ID
			, int EditorGroupID
			, int ContentID
			, int ValueMessageID
			, int StatementID
			, int IsValidateForeignKey
			, int ContextParentEditorGroupID
			, enColUserContentExport SortColumn
			, bool SortAscending
			, int PageSize
			, int PageNum)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetByForeignKey(AuthUserID, ClassificationPlatform_ID, User_ID, EditorGroupID, ContentID, ValueMessageID, StatementID, IsValidateForeignKey, ContextParentEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Unlike GetByForeignKey, this takes Keyword, PageSize and PageNum before SortColumn and
		/// SortAscending, so positional arguments must follow this order.
		/// </summary>
		public virtual CEUserContentExports GetSearchByForeignKey(int AuthUserID
			, int ClassificationPlatform_ID
			, int User_ID
			, int EditorGroupID
			, int ContentID
			, int ValueMessageID
			, int StatementID
			, int IsValidateForeignKey
			, int ContextParentEditorGroupID
			, string Keyword
			, int PageSize
			, int PageNum
			, enColUserContentExport SortColumn
			, bool SortAscending)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetSearchByForeignKey(AuthUserID, ClassificationPlatform_ID, User_ID, EditorGroupID, ContentID, ValueMessageID, StatementID, IsValidateForeignKey, ContextParentEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEUserContentExports GetAll(int AuthUserID)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetAll(AuthUserID);
		}

		public virtual CEUserContentExports GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		/// <summary>
		/// Passes TopNum through unchanged as the limit for the keyword search.
		/// </summary>
		public virtual CEUserContentExports GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual CValidationResult Validate(int AuthUserID, CEUserContentExport UserContentExport)
		{
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// Passes the IServiceAction to the data layer and returns its typed result, outside any
		/// transaction.
		/// </summary>
		public virtual CEUserContentExport PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionSingle(AuthUserID, action);
		}

		public virtual CEUserContentExports PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Sends null as the connection, so no caller transaction is involved in this custom
		/// action.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Forwards the caller's cnnTx unchanged. Nothing here commits or closes it, so the caller
		/// remains responsible for it.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAUserContentExport cdaUserContentExport = new CDAUserContentExport();
			return cdaUserContentExport.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}


	}
}
