/*
 * Service layer for classification entities: it wraps CDAClassification calls for saving,
 * deleting, loading, searching and custom actions, and adds archive records and delete logging
 * around the writes. Writes run inside a CConnectionTx obtained from
 * CConnectionTx.GetConnectionTx; each write method commits on success, rolls back and rethrows on
 * an exception, and closes the connection in finally. The shorter Save and Delete overloads only
 * fill in defaults and forward to the full overload. The class has no fields; each call creates
 * its own CDAClassification and CSArchive instances, and every member is virtual so a subclass can
 * replace any step.
 */
namespace Base.Business.Service.Generated
{
	using System;
	using Base.Business.Service;
	using Base.Business.Entities;
	using Base.Business.Entities.Generated;
	using Base.Data.DataAccess;
	using Base.Data.DataAccess.Generated;
	using Welravia.Library.Utils;
	using Welravia.Web.Utils;
	using Welravia.Library.Entities;

	public class CSClassificationBase
	{

		/// <summary>
		/// Forwards with a null connection and deepSave set to false.
		/// </summary>
		public virtual CEClassification  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEClassification Classification, String saveComment)
		{
			return Save(AuthUserID, appSettings, Classification, saveComment, null, false);
		}
		
		public virtual CEClassification  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEClassification Classification, String saveComment,  bool deepSave)
		{
			return Save(AuthUserID, appSettings, Classification,  saveComment, null, deepSave);
		}

		public virtual CEClassification  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEClassification Classification, String saveComment,  CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, Classification,  saveComment, cnnTx, false);
		}

		/// <summary>
		/// Full save: the data layer writes first, then the archive row is saved through the same
		/// cnnTx, so an exception while archiving rolls back the entity write as well.
		/// </summary>
		public virtual CEClassification  Save(Int32 AuthUserID, CEAppSettings appSettings, CEClassification Classification, String saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				//DataAccess
				CEClassification RetClassification = new CDAClassification().Save(AuthUserID, Classification, cnnTx);
				
				// The entity returned by the data layer is checked and archived, not the argument;
				// it is archived with the caller's saveComment, while the archive record itself is
				// saved with an empty comment.
				if (RetClassification.ShouldArchive())
				{
            	    var archive = new CEArchive(RetClassification, RetClassification.TransactionID.ForceInt(0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Commits here even when the caller supplied cnnTx; the finally block then closes
				// it on both the success and the failure path.
				cnnTx.Commit();
				return RetClassification;
			}
			catch (Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}

		public virtual void Delete(Int32  AuthUserID,  CEAppSettings appSettings, CEClassification Classification)
		{
			Delete(AuthUserID, appSettings, Classification, null);
		}

		/// <summary>
		/// Archiving, entity logging and archive logging all run before the data-access delete and
		/// share cnnTx, so an exception at any step rolls back everything done through cnnTx so
		/// far.
		/// </summary>
		public virtual void Delete(Int32  AuthUserID, CEAppSettings appSettings, CEClassification Classification,CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				if (Classification.ShouldArchive())
				{
					// Delete archives use the fixed comment "Deleted" rather than a
					// caller-supplied comment.
					var archive = new CEArchive(Classification, Classification.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Both logging calls receive the same "Deleted\\" string, which ends in an escaped
				// backslash.
				CLibraryUtils.LogEntity(appSettings, Classification, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, Classification, "Deleted\\", true, cnnTx);

				new CDAClassification().Delete(AuthUserID, Classification, cnnTx);

				cnnTx.Commit();
			}
			catch (Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}

        public virtual void Delete(Int32  AuthUserID,  CEAppSettings appSettings,  CEClassifications Classifications)
		{
			Delete(AuthUserID, appSettings, Classifications, null);
		}

		/// <summary>
		/// Bulk delete: each item is archived and logged in turn inside the loop, then a single
		/// data-access call removes the whole collection. With an empty collection the loop does
		/// nothing, and the data layer still receives the empty set before the commit.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEClassifications Classifications, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				foreach (CEClassification Classification in Classifications)
				{
					if (Classification.ShouldArchive())
					{
					    var archive = new CEArchive(Classification, Classification.TransactionID.ForceInt(0), "Deleted");
					    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, Classification, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, Classification, "Deleted\\", true, cnnTx);
				}

				// Runs once, after every item has been archived and logged, so an exception from
				// any single item aborts and rolls back the entire batch.
				new CDAClassification().Delete(AuthUserID, Classifications, cnnTx);

				cnnTx.Commit();
			}
			catch (Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}

		public virtual CEClassification  GetByPrimaryKey(Int32  AuthUserID, Int32 Classification_ID)
		{
			return new CDAClassification().GetByPrimaryKey(AuthUserID, Classification_ID);
		}

		public virtual CEClassification  GetByPrimaryKey(Int32  AuthUserID, Int32 Classification_ID, bool Deep_Load)
		{
			return new CDAClassification().GetByPrimaryKey(AuthUserID, Classification_ID);
		}

		public virtual CEClassifications  GetByForeignKey(Int32  AuthUserID)
		{
			// Passes the enum's default column, ascending order, and 0 for both page size and page
			// number.
			return new CDAClassification().GetByForeignKey(AuthUserID, default(enColClassification), true, 0, 0);
		}

		public virtual CEClassifications  GetByForeignKey(Int32  AuthUserID, enColClassification SortColumn, bool SortAscending,  int PageSize, int PageNum)
		{
			return new CDAClassification().GetByForeignKey(AuthUserID,  SortColumn, SortAscending, PageSize,  PageNum);
		}

		/// <summary>
		/// Keyword and paging come before the sort column and direction here, which is the reverse
		/// of the GetByForeignKey argument order.
		/// </summary>
		public virtual CEClassifications GetSearchByForeignKey(Int32 AuthUserID, String Keyword,  int PageSize, int PageNum,  enColClassification SortColumn, bool SortAscending)
        {
            return new CDAClassification().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

	    public virtual CEClassifications  GetAll(Int32  AuthUserID)
		{
			return new CDAClassification().GetAll(AuthUserID);
		}

		public virtual CEClassifications  GetSearch(Int32  AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			return new CDAClassification().GetSearch(AuthUserID,  Keyword,  PageSize,  PageNum);
		}

		public virtual CEClassifications  GetSearchTop(Int32  AuthUserID, String Keyword, int TopNum)
		{
			return new CDAClassification().GetSearchTop(AuthUserID,  Keyword, TopNum);
		}

		/// <summary>
		/// Returns a new CValidationResult with nothing added to it.
		/// </summary>
		public virtual CValidationResult  Validate(Int32  AuthUserID,  CEClassification Classification)
		{
			var vr = new CValidationResult();

			return vr;
		}



		/// <summary>
		/// Action calls go straight to the data layer; no transaction is opened, committed or
		/// closed here, unlike Save and Delete.
		/// </summary>
		public virtual CEClassification  PerformActionSingle(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassification().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEClassifications  PerformActionMultiple(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassification().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// The custom overloads without a connection pass null to the data layer; the later
		/// overloads forward the caller's cnnTx unchanged.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassification().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassification().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAClassification().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAClassification().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}

}
