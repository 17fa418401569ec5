/*
 * Provides the service operations for classification-platform-role records, identified by the
 * single key Role_ID. Every method builds a CDAClassificationPlatformRole data-access object and
 * delegates to it. The Save and Delete overloads funnel into one overload per operation that takes
 * a CConnectionTx. That overload resolves the connection through CConnectionTx.GetConnectionTx,
 * performs the data write together with any archive and log writes on that connection, and
 * commits. On an exception it rolls back and rethrows, and it closes the connection in finally.
 * Lookups, searches and action calls carry no transaction logic of their own.
 */
using System;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Base.Business.Entities.Generated;

namespace Base.Business.Service.Generated
{
	//------------------------------------------------------------------
	//	MEMBERS FOR CSClassificationPlatformRole
	//
	// CodeDesign 1.4 - 11/20/2017
	//
	//------------------------------------------------------------------

	public class CSClassificationPlatformRoleBase
	{
		// ------------------------- CONSTRUCTORS -------------------------

		// ------------------------- KEY METHODS -------------------------
		public virtual CEClassificationPlatformRole Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, string saveComment)
		{
			// Supplies null for cnnTx and false for deepSave so that the full overload does the
			// work.
			return Save(AuthUserID, appSettings, ClassificationPlatformRole, saveComment, null, false);
		}
		public virtual CEClassificationPlatformRole Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatformRole, saveComment, null, deepSave);
		}
		public virtual CEClassificationPlatformRole Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatformRole, saveComment, cnnTx, false);
		}
		public virtual CEClassificationPlatformRole Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The object returned here is the one later committed, rolled back and closed, even
			// when the caller passed its own cnnTx.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
				// Archiving below uses this returned entity and its TransactionID, not the
				// argument, so the record save must come first.
				CEClassificationPlatformRole savedClassificationPlatformRole = daClassificationPlatformRole.Save(AuthUserID, ClassificationPlatformRole, cnnTx);

				// The archive goes through CSArchive on the same cnnTx, with saveComment as its
				// comment and 0 as ForceInt's fallback for TransactionID. An exception here also
				// undoes the role save.
				if (savedClassificationPlatformRole.ShouldArchive())
				{
					//Save archive
					CEArchive myArchive = new CEArchive(savedClassificationPlatformRole, CLibraryUtils.ForceInt(savedClassificationPlatformRole.TransactionID, 0), saveComment);
					myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
				}

				// Reached only once the role save and any archive save have completed without
				// throwing.
				cnnTx.Commit();
				return savedClassificationPlatformRole;
			}
			catch (Exception ex)
			{
				// Both the role write and the archive write are undone before the exception is
				// rethrown.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatformRole, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Save archive
				if (ClassificationPlatformRole.ShouldArchive())
				{
					// The archive with comment "Deleted" is saved while the role still exists,
					// before the data-layer delete runs.
					CEArchive myArchive = new CEArchive(ClassificationPlatformRole, CLibraryUtils.ForceInt(ClassificationPlatformRole.TransactionID, 0), "Deleted");
					myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
				}
				// Both log calls use the "Deleted\\" label. Only LogArchives is handed cnnTx, so
				// only it takes part in this transaction.
				CLibraryUtils.LogEntity(appSettings, ClassificationPlatformRole, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformRole, "Deleted\\", true, cnnTx);

				// Deleting last means the archive and logs are written first, and a failure here
				// rolls back that archive save.
				new CDAClassificationPlatformRole().Delete(AuthUserID, ClassificationPlatformRole, cnnTx);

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
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoles ClassificationPlatformRoles)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatformRoles, null);
		}
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRoles ClassificationPlatformRoles, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archives and logs roles one at a time. If the collection is empty the loop does
				// nothing, yet the bulk delete and commit still execute.
				foreach (CEClassificationPlatformRole ClassificationPlatformRole in ClassificationPlatformRoles)
				{
					//Save archive
					if (ClassificationPlatformRole.ShouldArchive())
					{
						CEArchive myArchive = new CEArchive(ClassificationPlatformRole, CLibraryUtils.ForceInt(ClassificationPlatformRole.TransactionID, 0), "Deleted");
						myArchive = new CSArchive().Save(AuthUserID, myArchive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, ClassificationPlatformRole, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatformRole, "Deleted\\", true, cnnTx);

				}
				// One call removes the whole collection after the loop. An exception from any
				// item's archiving or from this call rolls back everything done in the
				// transaction.
				new CDAClassificationPlatformRole().Delete(AuthUserID, ClassificationPlatformRoles, cnnTx);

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
		
		public virtual CEClassificationPlatformRole GetByPrimaryKey(int AuthUserID, Int32 Role_ID)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetByPrimaryKey(AuthUserID, Role_ID);
		}
		public virtual CEClassificationPlatformRole GetByPrimaryKey(int AuthUserID, Int32 Role_ID, bool Deep_Load)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetByPrimaryKey(AuthUserID, Role_ID);
		}
		
		public virtual CEClassificationPlatformRoles GetByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Platform_ID, string Name)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			// Defaults are 0 for the sort column, true for ascending, and 0 for page size and page
			// number.
			return daClassificationPlatformRole.GetByForeignKey(AuthUserID, Classification_ID, Platform_ID, Name, 0, true, 0, 0);
		}
		public virtual CEClassificationPlatformRoles GetByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Platform_ID, string Name, enColClassificationPlatformRole SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetByForeignKey(AuthUserID, Classification_ID, Platform_ID, Name, SortColumn, SortAscending, PageSize, PageNum);
		}
		

		/// <summary>
		/// Note the parameter order, which puts Keyword, PageSize and PageNum ahead of SortColumn
		/// and SortAscending.
		/// </summary>
		public virtual CEClassificationPlatformRoles GetSearchByForeignKey(int AuthUserID, Int32 Classification_ID, Int32 Platform_ID, string Name, string Keyword, int PageSize, int PageNum, enColClassificationPlatformRole SortColumn, bool SortAscending)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetSearchByForeignKey(AuthUserID, Classification_ID, Platform_ID, Name, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		public virtual CEClassificationPlatformRoles GetAll(int AuthUserID)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetAll(AuthUserID);
		}
		public virtual CEClassificationPlatformRoles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		public virtual CEClassificationPlatformRoles GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDAClassificationPlatformRoleBase daClassificationPlatformRole = new CDAClassificationPlatformRole();
			return daClassificationPlatformRole.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual CValidationResult Validate(int AuthUserID, CEClassificationPlatformRole ClassificationPlatformRole)
		{
			CValidationResult myResult = new CValidationResult();
			return myResult;
		}


		//------------------------------------------------------------------
		// CODE LIBRARY CALLS																
		//------------------------------------------------------------------		
		// Retrieve Actions
		// CEClassificationPlatformRole Actions
		public virtual CEClassificationPlatformRole PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			return myData.PerformActionSingle(AuthUserID, action);
		}

		public virtual CEClassificationPlatformRoles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			return myData.PerformActionMultiple(AuthUserID, action);
		}
		// Custom Actions

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null in place of a connection. No transaction is opened, committed or closed
			// by these action methods.
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			return myData.PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			return myData.PerformActionMultipleCustom(AuthUserID, action, null);
		}
		// In transaction
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			// Forwards the caller's cnnTx unchanged, leaving commit, rollback and close entirely
			// to the caller.
			return myData.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			CDAClassificationPlatformRoleBase myData = new CDAClassificationPlatformRole();
			return myData.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

	}
}
