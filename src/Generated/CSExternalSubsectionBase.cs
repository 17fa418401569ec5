/*
 * Provides service operations for CEExternalSubsection records. Most of them hand the call
 * straight to a new CDAExternalSubsection data-access object. Save and the two Delete forms each
 * get a CConnectionTx from GetConnectionTx and do their data and archive work through it. They
 * commit on success, roll back and rethrow on any exception, and close the connection in finally.
 * Reads, searches and action calls keep no state and open no transaction here.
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
	/// Every member is virtual, so a derived service can replace one operation and keep the rest.
	/// </summary>
	public class CSExternalSubsectionBase {
		
		/*--------------
		Save
		--------------*/
		public virtual CEExternalSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection, string saveComment) {
			// The shorter overloads all lead to the six-argument Save. They fill in null for cnnTx
			// and false for deepSave when those are not given.
			return Save(AuthUserID, appSettings, ExternalSubsection, saveComment, null, false);
		}
		public virtual CEExternalSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection, string saveComment, bool deepSave) {
			return Save(AuthUserID, appSettings, ExternalSubsection, saveComment, null, deepSave);
		}
		
		public virtual CEExternalSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx) {
			return Save(AuthUserID, appSettings, ExternalSubsection, saveComment, cnnTx, false);
		}
		
		public virtual CEExternalSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave) {
			
			// This method commits, rolls back and closes whatever GetConnectionTx returns. That
			// holds even when the caller passed in its own cnnTx.
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try {
				// From here on the code uses the entity returned by the data layer, not the one
				// passed in, so the archive below reads ret's TransactionID.
				CEExternalSubsection ret = new Base.Data.DataAccess.CDAExternalSubsection().Save(AuthUserID, ExternalSubsection, cnnTx);
	
				if (ret.ShouldArchive()) {
					// ForceInt converts TransactionID to the int the CEArchive constructor takes.
					// saveComment goes into the archive itself, while CSArchive.Save gets an empty
					// string.
					CEArchive Archive = new CEArchive(ret, Welravia.Library.Utils.CLibraryUtils.ForceInt(ret.TransactionID), saveComment);
					Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
				}
	
				// Commit is reached only after the entity save and any archive save have both
				// returned, so a throw from either goes to the Rollback below.
				cnnTx.Commit();
				return ret;
			}
			catch (Exception e) {
				// An exception from data access, archiving or Commit itself leads to Rollback and
				// is then rethrown to the caller.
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
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection) {
			Delete(AuthUserID, appSettings, ExternalSubsection, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsection ExternalSubsection, Welravia.Web.Utils.CConnectionTx cnnTx)	{
			
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try {
				// Archiving uses the fixed comment "Deleted" and happens before the data-access
				// Delete is called, so it works with the entity as the caller passed it.
				if (ExternalSubsection.ShouldArchive()) {
					CEArchive Archive = new CEArchive(ExternalSubsection, Welravia.Library.Utils.CLibraryUtils.ForceInt(ExternalSubsection.TransactionID), "Deleted");
					Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
				}
	
				// LogEntity receives appSettings but no cnnTx. LogArchives on the next line
				// receives cnnTx and the flag true.
				Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ExternalSubsection, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSubsection, "Deleted\\", true, cnnTx);
	
				// The delete itself is the last step, so if archiving or logging throws, no delete
				// is issued.
				new Base.Data.DataAccess.CDAExternalSubsection().Delete(AuthUserID, ExternalSubsection, cnnTx);
				cnnTx.Commit();
				return;
			} catch (Exception e) {
				cnnTx.Rollback();
				throw e;
			}	finally {
				cnnTx.Close();
			}				
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsections ExternalSubsections) {
			Delete(AuthUserID, appSettings, ExternalSubsections, null);
		}
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSubsections ExternalSubsections, Welravia.Web.Utils.CConnectionTx cnnTx)	{

			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

			try {
				// Items are archived and logged one at a time. If the third item throws, the loop
				// stops, the code goes to Rollback, and the collection delete never runs.
				foreach (CEExternalSubsection x in ExternalSubsections) {
					if (x.ShouldArchive()) {
						CEArchive Archive = new CEArchive(x, Welravia.Library.Utils.CLibraryUtils.ForceInt(x.TransactionID), "Deleted");
						Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
					}
		
					Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, x, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, x, "Deleted\\", true, cnnTx);
				}
	
				// After the loop, a single data-access call removes the whole collection. If the
				// collection is empty, the loop does nothing but this call and Commit still run.
				new Base.Data.DataAccess.CDAExternalSubsection().Delete(AuthUserID, ExternalSubsections, cnnTx);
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
		public virtual CEExternalSubsection GetByPrimaryKey(int AuthUserID, int Subsection_ID) {
			// Each read creates a new CDAExternalSubsection and returns its result directly, with
			// no transaction or archive step.
			return new Data.DataAccess.CDAExternalSubsection().GetByPrimaryKey(AuthUserID, Subsection_ID);
		}
		
		public virtual CEExternalSubsection GetByPrimaryKey(int AuthUserID, int Subsection_ID, bool Deep_Load) {
			return new Data.DataAccess.CDAExternalSubsection().GetByPrimaryKey(AuthUserID, Subsection_ID);
		}
		
		
		/*-----------------------------------------
			GetByForeignKey
		-----------------------------------------*/
		public virtual CEExternalSubsections GetByForeignKey(int AuthUserID, int SectionID) {
			// This short form passes enColExternalSubsection.NONE, ascending order, and 0 for both
			// PageSize and PageNum to the data layer.
			return new Data.DataAccess.CDAExternalSubsection().GetByForeignKey(AuthUserID, SectionID, enColExternalSubsection.NONE, true, 0, 0);
		}
		
		public virtual CEExternalSubsections GetByForeignKey(int AuthUserID, int SectionID, enColExternalSubsection SortColumn, bool SortAscending, int PageSize, int PageNum) {
			return new Data.DataAccess.CDAExternalSubsection().GetByForeignKey(AuthUserID, SectionID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Unlike GetByForeignKey, this method takes Keyword, PageSize and PageNum before the sort
		/// column and direction, and passes them on in that order.
		/// </summary>
		public virtual CEExternalSubsections GetSearchByForeignKey(int AuthUserID, int SectionID, string Keyword, int PageSize, int PageNum, enColExternalSubsection SortColumn, bool SortAscending) {
			return new Data.DataAccess.CDAExternalSubsection().GetSearchByForeignKey(AuthUserID, SectionID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		public virtual CEExternalSubsections GetAll(int AuthUserID) {
			return new Base.Data.DataAccess.CDAExternalSubsection().GetAll(AuthUserID);
		}
		
		public virtual CEExternalSubsections GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum) {
			return new Base.Data.DataAccess.CDAExternalSubsection().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEExternalSubsections GetSearchTop(int AuthUserID, string Keyword, int TopNum) {
			return new Base.Data.DataAccess.CDAExternalSubsection().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		/// <summary>
		/// Returns a new CValidationResult with nothing added to it. Because the method is virtual,
		/// a derived service can supply real checks.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEExternalSubsection ExternalSubsection)
		{
			CValidationResult valRes = new CValidationResult();
			return valRes;
		}

		public virtual CEExternalSubsection PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsection().PerformActionSingle(AuthUserID, action);
		}
		
		public virtual CEExternalSubsections PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsection().PerformActionMultiple(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			// The overloads without a connection argument pass null as cnnTx. The four-argument
			// forms below pass the caller's cnnTx on unchanged.
			return new Data.DataAccess.CDAExternalSubsection().PerformActionSingleCustom(AuthUserID, action, null);
		}
		
		public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action) {
			return new Data.DataAccess.CDAExternalSubsection().PerformActionMultipleCustom(AuthUserID, action, null);
		}
		
		public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx) {
			return new Data.DataAccess.CDAExternalSubsection().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		
		public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx) {
			return new Data.DataAccess.CDAExternalSubsection().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
