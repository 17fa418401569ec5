/*
 * Provides service operations for CEExternalSubsectionType records. Each call goes through a new
 * CDAExternalSubsectionType. Save and both Delete forms group their work into one CConnectionTx
 * unit: the entity write, an optional CEArchive saved through CSArchive, and, for deletes, entity
 * and archive logging. That unit commits only if nothing threw and closes in every case. The other
 * methods are direct pass-throughs with no transaction or archiving of their own.
 */
namespace Base.Business.Service.Generated
{
	using System;

	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Data.Common;

	using Base.Business.Entities;
	using Welravia.Library.Entities;


	/// <summary>
	/// Because every member is virtual, a subclass can override single operations without copying
	/// the transaction handling of the others.
	/// </summary>
	public class CSExternalSubsectionTypeBase {
		
		/*--------------
		Save
		--------------*/
		public virtual CEExternalSubsectionType Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType, string saveComment) {
			// All Save overloads end in the six-argument form. Any argument left out becomes null
			// for cnnTx or false for deepSave.
			return Save(AuthUserID, appSettings, ExternalSubsectionType, saveComment, null, false);
		}
		public virtual CEExternalSubsectionType Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType, string saveComment, bool deepSave) {
			return Save(AuthUserID, appSettings, ExternalSubsectionType, saveComment, null, deepSave);
		}
		
		public virtual CEExternalSubsectionType Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx) {
			return Save(AuthUserID, appSettings, ExternalSubsectionType, saveComment, cnnTx, false);
		}
		
		public virtual CEExternalSubsectionType Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave) {
			
			// The object returned here is the one that is committed, rolled back and closed below,
			// even if the caller supplied cnnTx.
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try {
				// The archive step uses the returned ret rather than the argument, so fields such
				// as TransactionID come from what the data layer handed back.
				CEExternalSubsectionType ret = new Base.Data.DataAccess.CDAExternalSubsectionType().Save(AuthUserID, ExternalSubsectionType, cnnTx);
	
				if (ret.ShouldArchive()) {
					// CEArchive stores saveComment and the TransactionID after ForceInt converts
					// it to an int. The following CSArchive.Save gets an empty comment and the
					// same cnnTx.
					CEArchive Archive = new CEArchive(ret, Welravia.Library.Utils.CLibraryUtils.ForceInt(ret.TransactionID), saveComment);
					Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
				}
	
				// Commit runs only when both the data save and the optional archive save have
				// finished without an exception.
				cnnTx.Commit();
				return ret;
			}
			catch (Exception e) {
				// Any exception along the way rolls back the transaction and is rethrown, and
				// finally still closes the connection.
				cnnTx.Rollback();
				throw e;
			}
			finally {
				cnnTx.Close();
			}
				
		}
		
		/*--------------
		Delete
		--------------*/
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType) {
			Delete(AuthUserID, appSettings, ExternalSubsectionType, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionType ExternalSubsectionType, Welravia.Web.Utils.CConnectionTx cnnTx)	{
			
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try {
				// The archive entry is written with the comment "Deleted" before the data-access
				// delete, using the entity the caller passed in.
				if (ExternalSubsectionType.ShouldArchive()) {
					CEArchive Archive = new CEArchive(ExternalSubsectionType, Welravia.Library.Utils.CLibraryUtils.ForceInt(ExternalSubsectionType.TransactionID), "Deleted");
					Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
				}
	
				// The logs are written before the removal. LogEntity gets appSettings only, while
				// LogArchives also gets cnnTx and true.
				Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ExternalSubsectionType, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSubsectionType, "Deleted\\", true, cnnTx);
	
				// Removal is the final step before Commit, so an error in archiving or logging
				// means the delete call is never made.
				new Base.Data.DataAccess.CDAExternalSubsectionType().Delete(AuthUserID, ExternalSubsectionType, cnnTx);
				cnnTx.Commit();
				return;
			} catch (Exception e) {
				cnnTx.Rollback();
				throw e;
			}	finally {
				cnnTx.Close();
			}				
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionTypes ExternalSubsectionTypes) {
			Delete(AuthUserID, appSettings, ExternalSubsectionTypes, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsectionTypes ExternalSubsectionTypes, Welravia.Web.Utils.CConnectionTx cnnTx)	{

			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

			try {
				// Each type in the collection is archived if ShouldArchive allows and is logged.
				// An exception on any item skips the remaining items and the bulk delete, and goes
				// to Rollback.
				foreach (CEExternalSubsectionType x in ExternalSubsectionTypes) {
					if (x.ShouldArchive()) {
						CEArchive Archive = new CEArchive(x, Welravia.Library.Utils.CLibraryUtils.ForceInt(x.TransactionID), "Deleted");
						Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
					}
		
					Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, x, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, x, "Deleted\\", true, cnnTx);
				}
	
				// All items are deleted together in one data-access call. An empty collection
				// still reaches this call and Commit, because the loop above simply does not run.
				new Base.Data.DataAccess.CDAExternalSubsectionType().Delete(AuthUserID, ExternalSubsectionTypes, cnnTx);
				cnnTx.Commit();
				return;
			} catch (Exception e) {
				cnnTx.Rollback();
				throw e;
			}	finally {
				cnnTx.Close();
			}				
		}
		
		/*-----------------------------------------
			GetByPrimaryKey
		-----------------------------------------*/
		public virtual CEExternalSubsectionType GetByPrimaryKey(int AuthUserID, int SubsectionType_ID) {
			// Reads open no transaction here; they return whatever a fresh
			// CDAExternalSubsectionType gives back.
			return new Data.DataAccess.CDAExternalSubsectionType().GetByPrimaryKey(AuthUserID, SubsectionType_ID);
		}
		
		public virtual CEExternalSubsectionType GetByPrimaryKey(int AuthUserID, int SubsectionType_ID, bool Deep_Load) {
			return new Data.DataAccess.CDAExternalSubsectionType().GetByPrimaryKey(AuthUserID, SubsectionType_ID);
		}
		
		
		/*-----------------------------------------
			GetByForeignKey
		-----------------------------------------*/
		public virtual CEExternalSubsectionTypes GetByForeignKey(int AuthUserID) {
			// This form takes no key value, only the user ID. It passes the sort column NONE,
			// ascending order, and 0 for PageSize and PageNum.
			return new Data.DataAccess.CDAExternalSubsectionType().GetByForeignKey(AuthUserID, enColExternalSubsectionType.NONE, true, 0, 0);
		}
		
		public virtual CEExternalSubsectionTypes GetByForeignKey(int AuthUserID, enColExternalSubsectionType SortColumn, bool SortAscending, int PageSize, int PageNum) {
			return new Data.DataAccess.CDAExternalSubsectionType().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Here Keyword, PageSize and PageNum come before SortColumn and SortAscending, matching
		/// the order the data-access method receives them.
		/// </summary>
		public virtual CEExternalSubsectionTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColExternalSubsectionType SortColumn, bool SortAscending) {
			return new Data.DataAccess.CDAExternalSubsectionType().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		public virtual CEExternalSubsectionTypes GetAll(int AuthUserID) {
			return new Base.Data.DataAccess.CDAExternalSubsectionType().GetAll(AuthUserID);
		}
		
		public virtual CEExternalSubsectionTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) {
			return new Base.Data.DataAccess.CDAExternalSubsectionType().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEExternalSubsectionTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum) {
			return new Base.Data.DataAccess.CDAExternalSubsectionType().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		public virtual CValidationResult Validate(int AuthUserID, CEExternalSubsectionType ExternalSubsectionType)
		{
			// Returns a new CValidationResult with no entries. A subclass can override this method
			// to add checks.
			CValidationResult valRes = new CValidationResult();
			return valRes;
		}

		public virtual CEExternalSubsectionType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionSingle(AuthUserID, action);
		}
		
		public virtual CEExternalSubsectionTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionMultiple(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			// Without a connection argument these forms send null as cnnTx. The overloads further
			// down send the caller's cnnTx instead.
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionSingleCustom(AuthUserID, action, null);
		}
		
		public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionMultipleCustom(AuthUserID, action, null);
		}
		
		public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx) {
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		
		public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx) {
			// The caller's cnnTx is passed through without any Commit, Rollback or Close here, so
			// finishing the transaction is left to whoever supplied it.
			return new Data.DataAccess.CDAExternalSubsectionType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
