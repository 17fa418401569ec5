/*
 * Service layer for platform entities: it forwards saves, deletes, lookups, searches and custom
 * actions to CDAPlatform, and wraps the writes with archive records and delete logging. Every
 * write method gets its CConnectionTx from CConnectionTx.GetConnectionTx, commits on success,
 * rolls back and rethrows on an exception, and closes the connection in finally. The short
 * overloads supply null for the connection or false for deepSave and call the full version. No
 * state is kept between calls, because each call constructs fresh CDAPlatform and CSArchive
 * objects; all members are virtual.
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

	public class CSPlatformBase
	{

		/// <summary>
		/// Forwards with a null connection and deepSave set to false.
		/// </summary>
		public virtual CEPlatform  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEPlatform Platform, String saveComment)
		{
			return Save(AuthUserID, appSettings, Platform, saveComment, null, false);
		}
		
		public virtual CEPlatform  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEPlatform Platform, String saveComment,  bool deepSave)
		{
			return Save(AuthUserID, appSettings, Platform,  saveComment, null, deepSave);
		}

		public virtual CEPlatform  Save(Int32  AuthUserID,  CEAppSettings appSettings, CEPlatform Platform, String saveComment,  CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, Platform,  saveComment, cnnTx, false);
		}

		/// <summary>
		/// Saves through the data layer first, then archives through the same cnnTx; an exception
		/// from either step reaches the catch block and rolls back both.
		/// </summary>
		public virtual CEPlatform  Save(Int32 AuthUserID, CEAppSettings appSettings, CEPlatform Platform, String saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				//DataAccess
				CEPlatform RetPlatform = new CDAPlatform().Save(AuthUserID, Platform, cnnTx);
				
				// Uses RetPlatform, the entity the data layer returned, both for the ShouldArchive
				// check and as the archived entity, tagged with the caller's saveComment.
				if (RetPlatform.ShouldArchive())
				{
            	    var archive = new CEArchive(RetPlatform, RetPlatform.TransactionID.ForceInt(0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// The commit happens inside this method even for a caller-supplied cnnTx, and
				// finally closes the connection afterwards.
				cnnTx.Commit();
				return RetPlatform;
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

		public virtual void Delete(Int32  AuthUserID,  CEAppSettings appSettings, CEPlatform Platform)
		{
			Delete(AuthUserID, appSettings, Platform, null);
		}

		/// <summary>
		/// The order is archive, log entity, log archives, then delete, all on one cnnTx, so the
		/// row is removed only after every earlier step has succeeded.
		/// </summary>
		public virtual void Delete(Int32  AuthUserID, CEAppSettings appSettings, CEPlatform Platform,CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				if (Platform.ShouldArchive())
				{
					// The archive comment is the literal "Deleted" and the archive's own save
					// comment is empty.
					var archive = new CEArchive(Platform, Platform.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Both logging calls share the "Deleted\\" string, which ends in an escaped
				// backslash.
				CLibraryUtils.LogEntity(appSettings, Platform, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, Platform, "Deleted\\", true, cnnTx);

				new CDAPlatform().Delete(AuthUserID, Platform, cnnTx);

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

        public virtual void Delete(Int32  AuthUserID,  CEAppSettings appSettings,  CEPlatforms Platforms)
		{
			Delete(AuthUserID, appSettings, Platforms, null);
		}

		/// <summary>
		/// Archives and logs each platform in the loop, then deletes the whole set with one
		/// data-access call before a single commit; an empty set skips the loop and still reaches
		/// the delete and the commit.
		/// </summary>
		public virtual void Delete(Int32 AuthUserID, CEAppSettings appSettings, CEPlatforms Platforms, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            
			try
			{
				foreach (CEPlatform Platform in Platforms)
				{
					if (Platform.ShouldArchive())
					{
					    var archive = new CEArchive(Platform, Platform.TransactionID.ForceInt(0), "Deleted");
					    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, Platform, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, Platform, "Deleted\\", true, cnnTx);
				}

				// A failure while archiving or logging any one item means this line never runs,
				// and the whole batch is rolled back.
				new CDAPlatform().Delete(AuthUserID, Platforms, cnnTx);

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

		public virtual CEPlatform  GetByPrimaryKey(Int32  AuthUserID, Int32 Platform_ID)
		{
			return new CDAPlatform().GetByPrimaryKey(AuthUserID, Platform_ID);
		}

		public virtual CEPlatform  GetByPrimaryKey(Int32  AuthUserID, Int32 Platform_ID, bool Deep_Load)
		{
			return new CDAPlatform().GetByPrimaryKey(AuthUserID, Platform_ID);
		}

		/// <summary>
		/// Forwards both filter IDs together with the enum's default sort column, ascending order,
		/// and page size and page number of 0.
		/// </summary>
		public virtual CEPlatforms  GetByForeignKey(Int32  AuthUserID, Int32  FilterClassificationID, Int32  FilterEditorGroupID)
		{
			return new CDAPlatform().GetByForeignKey(AuthUserID, FilterClassificationID, FilterEditorGroupID, default(enColPlatform), true, 0, 0);
		}

		public virtual CEPlatforms  GetByForeignKey(Int32  AuthUserID, Int32 FilterClassificationID, Int32 FilterEditorGroupID, enColPlatform SortColumn, bool SortAscending,  int PageSize, int PageNum)
		{
			return new CDAPlatform().GetByForeignKey(AuthUserID,  FilterClassificationID,  FilterEditorGroupID, SortColumn, SortAscending, PageSize,  PageNum);
		}

		/// <summary>
		/// The filter IDs come first, then the keyword and paging, and the sort arguments come
		/// last, unlike GetByForeignKey.
		/// </summary>
		public virtual CEPlatforms GetSearchByForeignKey(Int32 AuthUserID, Int32 FilterClassificationID,  Int32 FilterEditorGroupID, String Keyword,  int PageSize, int PageNum,  enColPlatform SortColumn, bool SortAscending)
        {
            return new CDAPlatform().GetSearchByForeignKey(AuthUserID, FilterClassificationID, FilterEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }

	    public virtual CEPlatforms  GetAll(Int32  AuthUserID)
		{
			return new CDAPlatform().GetAll(AuthUserID);
		}

		public virtual CEPlatforms  GetSearch(Int32  AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			return new CDAPlatform().GetSearch(AuthUserID,  Keyword,  PageSize,  PageNum);
		}

		public virtual CEPlatforms  GetSearchTop(Int32  AuthUserID, String Keyword, int TopNum)
		{
			return new CDAPlatform().GetSearchTop(AuthUserID,  Keyword, TopNum);
		}

		/// <summary>
		/// Returns a new CValidationResult to which nothing is added.
		/// </summary>
		public virtual CValidationResult  Validate(Int32  AuthUserID,  CEPlatform Platform)
		{
			var vr = new CValidationResult();

			return vr;
		}



		/// <summary>
		/// These calls pass straight to CDAPlatform and do no commit, rollback or close of their
		/// own.
		/// </summary>
		public virtual CEPlatform  PerformActionSingle(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAPlatform().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEPlatforms  PerformActionMultiple(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAPlatform().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Without a cnnTx argument, null is sent to the data layer; the overloads that take a
		/// cnnTx pass it through as given.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAPlatform().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAPlatform().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(Int32 AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}

}
