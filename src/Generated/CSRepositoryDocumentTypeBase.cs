/*
 * Provides save, delete, lookup and action operations for repository document type records,
 * creating a fresh CDARepositoryDocumentType for every call and delegating to it. Write paths get
 * a CConnectionTx from CConnectionTx.GetConnectionTx and run the data-layer change and any
 * CSArchive archive or log writes on that one transaction. They commit on success, roll back and
 * rethrow on an exception, and close the transaction in finally. Read and action methods call the
 * data layer directly, without that wrapper. Shorter overloads fill in defaults and forward to the
 * longest one, so a change to behaviour belongs in the longest overload.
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
	/// Every member is virtual, so a derived service can override single operations. The class
	/// keeps no fields, so calls share no state through an instance.
	/// </summary>
	public class CSRepositoryDocumentTypeBase
	{
		/// <summary>
		/// Forwards a null connection and deepSave false to the six-argument overload, which owns
		/// the transaction handling.
		/// </summary>
		public virtual CERepositoryDocumentType Save(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType, string saveComment)
		{
			return Save(AuthUserID, appSettings, RepositoryDocumentType, saveComment, null, false);
		}

		/// <summary>
		/// Keeps the caller's deepSave but passes a null connection, leaving the connection choice
		/// to CConnectionTx.GetConnectionTx in the six-argument overload.
		/// </summary>
		public virtual CERepositoryDocumentType Save(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, RepositoryDocumentType, saveComment, null, deepSave);
		}

        /// <summary>
        /// Lets a caller enlist the save in a CConnectionTx it already holds; deepSave is passed as
        /// false.
        /// </summary>
        public virtual CERepositoryDocumentType Save(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, RepositoryDocumentType, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Saves through the data layer first and then archives the entity that the save returns,
        /// not the one passed in, so the archive reflects the saved state and its TransactionID.
        /// Both writes share cnnTx, so an exception in either one undoes both.
        /// </summary>
        public virtual CERepositoryDocumentType Save(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The archive save below must use this returned object, not the parameter, to stay in
            // the same transaction.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
				CERepositoryDocumentType cERepositoryDocumentType = cdaRepositoryDocumentType.Save(AuthUserID, RepositoryDocumentType, cnnTx);

                // ShouldArchive is asked of the saved entity; when it returns false, only the data
                // save is committed.
                if (cERepositoryDocumentType.ShouldArchive())
                {
                    // TransactionID passes through ForceInt with 0 as its fallback argument, and
                    // the caller's saveComment becomes the archive's comment.
                    CEArchive archive = new CEArchive(cERepositoryDocumentType, CLibraryUtils.ForceInt(cERepositoryDocumentType.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // Commit runs only after the data save and any archive save have both returned
                // without an exception.
                cnnTx.Commit();

                return cERepositoryDocumentType;
            }
            catch (Exception ex)
            {
                // Rollback undoes the data save and any archive row written in this call before
                // the exception propagates.
                cnnTx.Rollback();

                throw ex;

            }
            finally
            {
                // Close runs on both paths, after either Commit or Rollback.
                cnnTx.Close();
            }
        }

		/// <summary>
		/// Forwards a null connection, so the four-argument overload obtains the transaction and
		/// commits it.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType)
		{
			Delete(AuthUserID, appSettings, RepositoryDocumentType, null);
		}

		/// <summary>
		/// Archives and logs the entity before the data layer deletes it, so both work from the
		/// entity as passed in while its row still exists.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentType RepositoryDocumentType, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				if (RepositoryDocumentType.ShouldArchive())
				{
					// Archives for deletions always carry the fixed comment "Deleted" instead of a
					// caller-supplied one.
					CEArchive archive = new CEArchive(RepositoryDocumentType, CLibraryUtils.ForceInt(RepositoryDocumentType.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Both log calls use the "Deleted\" prefix, and LogArchives receives the same
				// cnnTx as the archive save above.
				CLibraryUtils.LogEntity(appSettings, RepositoryDocumentType, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryDocumentType, @"Deleted\", true, cnnTx);

				CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
				// The delete runs last, so if archiving or logging throws, rollback leaves the
				// record in place.
				cdaRepositoryDocumentType.Delete(AuthUserID, RepositoryDocumentType, cnnTx);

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
		/// Batch form of Delete; forwards a null connection to the overload that owns the
		/// transaction.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypes RepositoryDocumentTypes)
		{
			Delete(AuthUserID, appSettings, RepositoryDocumentTypes, null);
		}

		/// <summary>
		/// Archives and logs each item in turn, then makes one data-layer Delete call for the whole
		/// collection and commits once. An exception on any item also rolls back the archive rows
		/// of earlier items. For an empty collection the loop does nothing, and the data layer
		/// still receives the empty collection before the commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryDocumentTypes RepositoryDocumentTypes, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (CERepositoryDocumentType RepositoryDocumentType in RepositoryDocumentTypes)
				{
					if (RepositoryDocumentType.ShouldArchive())
					{
						CEArchive archive = new CEArchive(RepositoryDocumentType, CLibraryUtils.ForceInt(RepositoryDocumentType.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, RepositoryDocumentType, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryDocumentType, @"Deleted\", true, cnnTx);

				}

				CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
				cdaRepositoryDocumentType.Delete(AuthUserID, RepositoryDocumentTypes, cnnTx);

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
		/// Primary-key lookup that passes AuthUserID and DocumentType_ID straight to the data
		/// layer, outside any transaction.
		/// </summary>
		public virtual CERepositoryDocumentType GetByPrimaryKey(int AuthUserID
			, int DocumentType_ID)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetByPrimaryKey(AuthUserID, DocumentType_ID);
		}
		public virtual CERepositoryDocumentType GetByPrimaryKey(int AuthUserID
			, int DocumentType_ID
			, bool Deep_Load)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetByPrimaryKey(AuthUserID, DocumentType_ID);
		}
		
		/// <summary>
		/// Sorts by enColRepositoryDocumentType.IID ascending and passes 0 for both page size and
		/// page number, leaving the meaning of those zeros to the data layer.
		/// </summary>
		public virtual CERepositoryDocumentTypes GetByForeignKey(int AuthUserID
			, int FilterVisibleComponentID)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetByForeignKey(AuthUserID, FilterVisibleComponentID, enColRepositoryDocumentType.IID, true, 0, 0);
		}
		public virtual CERepositoryDocumentTypes GetByForeignKey(int AuthUserID
			, int FilterVisibleComponentID
			, enColRepositoryDocumentType SortColumn
			, bool SortAscending
			, int PageSize
			, int PageNum)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetByForeignKey(AuthUserID, FilterVisibleComponentID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// The argument order differs from GetByForeignKey: page size and page number come before
		/// the sort column and direction, so positional callers must follow this order.
		/// </summary>
		public virtual CERepositoryDocumentTypes GetSearchByForeignKey(int AuthUserID
			, int FilterVisibleComponentID
			, string Keyword
			, int PageSize
			, int PageNum
			, enColRepositoryDocumentType SortColumn
			, bool SortAscending)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetSearchByForeignKey(AuthUserID, FilterVisibleComponentID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CERepositoryDocumentTypes GetAll(int AuthUserID)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetAll(AuthUserID);
		}

		public virtual CERepositoryDocumentTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		/// <summary>
		/// TopNum is passed through unchanged as the data layer's result limit for the keyword
		/// match.
		/// </summary>
		public virtual CERepositoryDocumentTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual CValidationResult Validate(int AuthUserID, CERepositoryDocumentType RepositoryDocumentType)
		{
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// Hands the IServiceAction to the data layer unchanged and returns its result, with no
		/// transaction opened here.
		/// </summary>
		public virtual CERepositoryDocumentType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionSingle(AuthUserID, action);
		}

		public virtual CERepositoryDocumentTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Passes null as the connection to the data layer, unlike the overload below, which
		/// forwards the caller's.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Forwards the caller's cnnTx unchanged. This method neither commits nor closes it, so
		/// that stays with the caller.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDARepositoryDocumentType cdaRepositoryDocumentType = new CDARepositoryDocumentType();
			return cdaRepositoryDocumentType.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}


	}
}
