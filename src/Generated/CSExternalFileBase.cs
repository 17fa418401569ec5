#pragma warning disable 1591
using System;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated {
	#region Customer Service Class
	/// <summary>
	///		Customer Service Base Class
	///</summary>
	public class CSExternalFileBase {
	#region Save
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalFile Save(int AuthUserID,CEAppSettings appSettings, CEExternalFile ExternalFile, string saveComment){
			// Passes no transaction and no deep save, so this call commits its own unit of work
			// before returning.
			return Save(AuthUserID, appSettings, ExternalFile, saveComment, (CConnectionTx)null, false);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalFile Save(int AuthUserID,CEAppSettings appSettings, CEExternalFile ExternalFile, string saveComment,bool deepSave){
			// Passes a null transaction, so the full overload gets its connection from
			// CConnectionTx.GetConnectionTx and commits and closes it itself.
			return Save(AuthUserID, appSettings, ExternalFile, saveComment, (CConnectionTx)null, deepSave);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalFile Save(int AuthUserID,CEAppSettings appSettings, CEExternalFile ExternalFile, string saveComment, CConnectionTx cnnTx){
			// Joins the caller's transaction; deep save is always false on this path.
			return Save(AuthUserID, appSettings, ExternalFile, saveComment, cnnTx, false);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalFile Save(int AuthUserID,CEAppSettings appSettings, CEExternalFile ExternalFile, string saveComment, CConnectionTx cnnTx, bool deepSave){
			// From here on, the object returned by GetConnectionTx is the one committed, rolled
			// back and closed below, not the caller's argument.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// Archive from the entity the data layer returns, not the one passed in, so the
				// archive carries the saved state and its TransactionID.
				var returnEntity = new CDAExternalFile().Save(AuthUserID, ExternalFile, cnnTx);
				if (returnEntity.ShouldArchive()) {
					// A missing or non-numeric TransactionID becomes 0 through ForceInt's default,
					// so an archive row is still written.
					var newArchive = new CEArchive(returnEntity, returnEntity.TransactionID.ForceInt(0), saveComment);
					// The archive save uses the same cnnTx, so the row save and its archive commit
					// together or roll back together.
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				// Commit only after the archive succeeds; if the archive save throws, the catch
				// below rolls back the entity save too.
				cnnTx.Commit();
				return returnEntity;
			} catch (Exception ex) {
				// Any failure in the save or the archive undoes both before the exception goes
				// back to the caller.
				cnnTx.Rollback();
				throw ex;
			} finally {
				// Runs on success and failure alike, so the connection is closed even when Commit
				// or Rollback throws.
				cnnTx.Close();
			}
		}
	#endregion
	#region Delete
		/// <summary>
		/// This is the base delete method.<br />
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalFile ExternalFile){
			// A null transaction makes the full overload open, commit and close its own.
			Delete(AuthUserID, appSettings, ExternalFile, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base delete method.<br />
		/// Typically, this method just calls the data access Delete method.<br />
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalFile ExternalFile, CConnectionTx cnnTx){
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// Archive and log before the row is removed, while the entity still holds the
				// values being recorded.
				if (ExternalFile.ShouldArchive()) {
					// The fixed comment "Deleted" marks this archive row as a removal rather than
					// a save.
					var newArchive= new CEArchive(ExternalFile, ExternalFile.TransactionID.ForceInt(0), "Deleted");
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				// LogEntity is not given cnnTx, so this log entry is outside the transaction that
				// a later failure rolls back.
				CLibraryUtils.LogEntity(appSettings, ExternalFile, "Deleted\\");
				// This log call does take cnnTx, so it takes part in the same commit or rollback
				// as the delete.
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalFile, "Deleted\\", true, cnnTx);
				// The row delete comes last, so an archive or log failure stops it before anything
				// is removed.
				new CDAExternalFile().Delete(AuthUserID, ExternalFile, cnnTx);
				cnnTx.Commit();
				return;
			} catch (Exception ex) {
				cnnTx.Rollback();
				throw ex;
			} finally {
				cnnTx.Close();
			}
		}
		/// <summary>
		/// This is the base delete method.<br />
		/// It is implemented by iterating through the ExternalFiles, and deleting each one.
		///		It should be overriden for Customers with special deletion requirements.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalFiles ExternalFiles){
			// A null transaction makes the full overload handle the whole collection in a single
			// transaction of its own.
			Delete(AuthUserID, appSettings, ExternalFiles, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base delete method.<br />
		/// It is implemented by iterating through the ExternalFiles, and deleting each one.
		///		It should be overriden for Customers with special deletion requirements.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalFiles ExternalFiles, CConnectionTx cnnTx){
			// One transaction covers every item, so a failure on any item rolls back the archives
			// already written for earlier items.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// With an empty collection this loop does nothing, yet the data-access delete and
				// the commit below still run.
				foreach (CEExternalFile ExternalFile in ExternalFiles) {
					if (ExternalFile.ShouldArchive()) {
						var newArchive = new CEArchive(ExternalFile, ExternalFile.TransactionID.ForceInt(0), "Deleted");
						newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
					}
					// Each item is logged with the same "Deleted\\" tag as the single-item delete.
					CLibraryUtils.LogEntity(appSettings, ExternalFile, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ExternalFile, "Deleted\\", true, cnnTx);
				}
				// All rows are removed by one data-access call after every item has been archived
				// and logged, not one call per item.
				new CDAExternalFile().Delete(AuthUserID, ExternalFiles, cnnTx);
				cnnTx.Commit();
				return;
			} catch (Exception ex) {
				cnnTx.Rollback();
				throw ex;
			} finally {
				cnnTx.Close();
			}
		}
	#endregion
	#region GetByPrimaryKey
		/// <summary>
		/// Gets a business entity from the database by the primary key column(s)
		/// </summary>
		public virtual CEExternalFile GetByPrimaryKey(int AuthUserID, int File_ID){
			// Returns whatever the data layer gives for a key with no match; this method adds no
			// null check.
			return new CDAExternalFile().GetByPrimaryKey(AuthUserID, File_ID);
		}
		/// <summary>
		/// Gets a business entity from the database by the primary key column(s)
		/// </summary>
		public virtual CEExternalFile GetByPrimaryKey(int AuthUserID, int File_ID, bool Deep_Load){
			// Deep_Load is not passed on, so this returns the same result as the two-argument
			// overload.
			return new CDAExternalFile().GetByPrimaryKey(AuthUserID, File_ID);
		}
	#endregion
	#region GetByForeignKey
		/// <summary>
		/// Gets zero or more business entity's from the database.<br />
		///		Foreign Key Columns For This Method: Subsection_ID
		/// </summary>
		public virtual CEExternalFiles GetByForeignKey(int AuthUserID, int Subsection_ID){
			// Uses sort column 0, ascending order, and 0 for page size and page number.
			return new CDAExternalFile().GetByForeignKey(AuthUserID, Subsection_ID, 0, true, 0, 0);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database.<br />
		///		Foreign Key Columns For This Method: Subsection_ID
		/// </summary>
		public virtual CEExternalFiles GetByForeignKey(int AuthUserID, int Subsection_ID, enColExternalFile SortColumn, bool SortAscending, int PageSize, int PageNum){
			return new CDAExternalFile().GetByForeignKey(AuthUserID, Subsection_ID, SortColumn, SortAscending, PageSize, PageNum);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalFiles GetSearchByForeignKey(int AuthUserID, int Subsection_ID, string Keyword, int PageSize, int PageNum, enColExternalFile SortColumn, bool SortAscending){
			// Note the argument order: paging comes before sorting here, unlike GetByForeignKey.
			return new CDAExternalFile().GetSearchByForeignKey(AuthUserID, Subsection_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
	#endregion
	#region GetAll/GetSearch
		/// <summary>
		/// Gets zero or more business entity's from the database.
		/// </summary>
		public virtual CEExternalFiles GetAll(int AuthUserID){
			return new CDAExternalFile().GetAll(AuthUserID);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalFiles GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum){
			// Keyword and paging values go to the data layer unchanged; no bounds are checked at
			// this level.
			return new CDAExternalFile().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalFiles GetSearchTop(int AuthUserID, string Keyword, int TopNum){
			return new CDAExternalFile().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
	#endregion
	#region Validate
		/// <summary>
		/// This method should only be overriden if major custom validation needs to be done that is determined in code.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEExternalFile ExternalFile){
			// Always returns a new CValidationResult with no entries added; overrides supply real
			// checks.
			return new CValidationResult();
		}
	#endregion
	#region PerformActionSingle
		/// <summary>
		/// This is the base method to perform an action for single item
		/// </summary>
		public virtual CEExternalFile PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			// No transaction is passed; the data layer handles the action on its own connection.
			return new CDAExternalFile().PerformActionSingle(AuthUserID, action);
		}
	#endregion
	#region PerformActionMultiple
		/// <summary>
		/// This is the base method to perform an action for multiple item
		/// </summary>
		public virtual CEExternalFiles PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			return new CDAExternalFile().PerformActionMultiple(AuthUserID, action);
		}
	#endregion
	#region PerformActionCustom
		/// <summary>
		/// This is the base method to perform a custom action for single item
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			// Passes a null transaction, so the custom action is not part of any caller's unit of
			// work.
			return new CDAExternalFile().PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base method to perform a custom action for multiple item
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			return new CDAExternalFile().PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base method to perform a custom action for single item
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			// Joins the caller's transaction; this method neither commits nor closes it, so the
			// caller keeps that job.
			return new CDAExternalFile().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		/// <summary>
		/// This is the base method to perform a custom action for multiple item
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			return new CDAExternalFile().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	#endregion
	}
	#endregion
}
#pragma warning restore 1591
