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
	public class CSExternalPresentationVersionBase {
	#region Save
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalPresentationVersion Save(int AuthUserID,CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, string saveComment){
			// No transaction and no deep save are passed, so the save is committed before
			// returning.
			return Save(AuthUserID, appSettings, ExternalPresentationVersion, saveComment, (CConnectionTx)null, false);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalPresentationVersion Save(int AuthUserID,CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, string saveComment,bool deepSave){
			// A null transaction makes the full overload open, commit and close its own
			// connection.
			return Save(AuthUserID, appSettings, ExternalPresentationVersion, saveComment, (CConnectionTx)null, deepSave);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalPresentationVersion Save(int AuthUserID,CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, string saveComment, CConnectionTx cnnTx){
			// Joins the caller's transaction; deep save is always false on this path.
			return Save(AuthUserID, appSettings, ExternalPresentationVersion, saveComment, cnnTx, false);
		}
		/// <summary>
		/// This is the base save method.<br />
		/// Typically, this method just calls the data access Save method.<br />
		/// </summary>
		public virtual CEExternalPresentationVersion Save(int AuthUserID,CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, string saveComment, CConnectionTx cnnTx, bool deepSave){
			// The object returned here is the one committed, rolled back and closed below.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// The returned entity, not the argument, feeds the archive, so the archive
				// reflects the stored state and its TransactionID.
				var returnEntity = new CDAExternalPresentationVersion().Save(AuthUserID, ExternalPresentationVersion, cnnTx);
				if (returnEntity.ShouldArchive()) {
					// A TransactionID that ForceInt cannot read becomes 0, so an archive row is
					// still written.
					var newArchive = new CEArchive(returnEntity, returnEntity.TransactionID.ForceInt(0), saveComment);
					// Written on the same cnnTx, so the version row and its archive commit or roll
					// back together.
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				// Commit comes only after the archive save; a throw from it rolls back the version
				// save as well.
				cnnTx.Commit();
				return returnEntity;
			} catch (Exception ex) {
				// Undoes both the version save and any archive row before the exception goes back
				// to the caller.
				cnnTx.Rollback();
				throw ex;
			} finally {
				// Closes the connection on every path, including after a rollback.
				cnnTx.Close();
			}
		}
	#endregion
	#region Delete
		/// <summary>
		/// This is the base delete method.<br />
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion){
			// A null transaction makes the full overload handle its own commit and close.
			Delete(AuthUserID, appSettings, ExternalPresentationVersion, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base delete method.<br />
		/// Typically, this method just calls the data access Delete method.<br />
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, CConnectionTx cnnTx){
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// Archiving comes before the delete so the entity's values still exist to copy.
				if (ExternalPresentationVersion.ShouldArchive()) {
					// "Deleted" as the comment marks this archive entry as a removal.
					var newArchive= new CEArchive(ExternalPresentationVersion, ExternalPresentationVersion.TransactionID.ForceInt(0), "Deleted");
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				// Not given cnnTx, so this log write stands apart from the rollback below.
				CLibraryUtils.LogEntity(appSettings, ExternalPresentationVersion, "Deleted\\");
				// Given cnnTx, so this log takes part in the same commit or rollback as the
				// delete.
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalPresentationVersion, "Deleted\\", true, cnnTx);
				// The row delete is the last step, so any archive or log failure leaves the row in
				// place.
				new CDAExternalPresentationVersion().Delete(AuthUserID, ExternalPresentationVersion, cnnTx);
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
		/// It is implemented by iterating through the ExternalPresentationVersions, and deleting each one.
		///		It should be overriden for Customers with special deletion requirements.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalPresentationVersions ExternalPresentationVersions){
			// A null transaction means the whole collection is handled inside one transaction of
			// its own.
			Delete(AuthUserID, appSettings, ExternalPresentationVersions, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base delete method.<br />
		/// It is implemented by iterating through the ExternalPresentationVersions, and deleting each one.
		///		It should be overriden for Customers with special deletion requirements.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalPresentationVersions ExternalPresentationVersions, CConnectionTx cnnTx){
			// A single transaction covers all items; one item failing undoes the archives written
			// for the others.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// An empty collection skips the loop, but the data-access delete and the commit
				// still run.
				foreach (CEExternalPresentationVersion ExternalPresentationVersion in ExternalPresentationVersions) {
					if (ExternalPresentationVersion.ShouldArchive()) {
						var newArchive = new CEArchive(ExternalPresentationVersion, ExternalPresentationVersion.TransactionID.ForceInt(0), "Deleted");
						newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
					}
					// Each version is logged with the same "Deleted\\" tag as the single-item
					// path.
					CLibraryUtils.LogEntity(appSettings, ExternalPresentationVersion, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ExternalPresentationVersion, "Deleted\\", true, cnnTx);
				}
				// One data-access call removes the whole set, only after every item is archived
				// and logged.
				new CDAExternalPresentationVersion().Delete(AuthUserID, ExternalPresentationVersions, cnnTx);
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
		public virtual CEExternalPresentationVersion GetByPrimaryKey(int AuthUserID, int Version_ID){
			// No null check here; a missing Version_ID yields whatever the data layer returns.
			return new CDAExternalPresentationVersion().GetByPrimaryKey(AuthUserID, Version_ID);
		}
		/// <summary>
		/// Gets a business entity from the database by the primary key column(s)
		/// </summary>
		public virtual CEExternalPresentationVersion GetByPrimaryKey(int AuthUserID, int Version_ID, bool Deep_Load){
			// Deep_Load is not forwarded, so this matches the two-argument overload exactly.
			return new CDAExternalPresentationVersion().GetByPrimaryKey(AuthUserID, Version_ID);
		}
	#endregion
	#region GetByForeignKey
		/// <summary>
		/// Gets zero or more business entity's from the database.<br />
		///		Foreign Key Columns For This Method: Presentation_ID,IsPresentationActive
		/// </summary>
		public virtual CEExternalPresentationVersions GetByForeignKey(int AuthUserID, int Presentation_ID, int IsPresentationActive){
			// Uses sort column 0, ascending order, and 0 for page size and page number.
			return new CDAExternalPresentationVersion().GetByForeignKey(AuthUserID, Presentation_ID, IsPresentationActive, 0, true, 0, 0);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database.<br />
		///		Foreign Key Columns For This Method: Presentation_ID,IsPresentationActive
		/// </summary>
		public virtual CEExternalPresentationVersions GetByForeignKey(int AuthUserID, int Presentation_ID, int IsPresentationActive, enColExternalPresentationVersion SortColumn, bool SortAscending, int PageSize, int PageNum){
			// Both key values, Presentation_ID and IsPresentationActive, filter the result;
			// IsPresentationActive is an int, not a bool.
			return new CDAExternalPresentationVersion().GetByForeignKey(AuthUserID, Presentation_ID, IsPresentationActive, SortColumn, SortAscending, PageSize, PageNum);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalPresentationVersions GetSearchByForeignKey(int AuthUserID, int Presentation_ID, int IsPresentationActive, string Keyword, int PageSize, int PageNum, enColExternalPresentationVersion SortColumn, bool SortAscending){
			// Paging comes before sorting in this argument list, the reverse of GetByForeignKey.
			return new CDAExternalPresentationVersion().GetSearchByForeignKey(AuthUserID, Presentation_ID, IsPresentationActive, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
	#endregion
	#region GetAll/GetSearch
		/// <summary>
		/// Gets zero or more business entity's from the database.
		/// </summary>
		public virtual CEExternalPresentationVersions GetAll(int AuthUserID){
			return new CDAExternalPresentationVersion().GetAll(AuthUserID);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalPresentationVersions GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum){
			// Keyword and paging values go to the data layer unchanged; nothing is checked here.
			return new CDAExternalPresentationVersion().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		/// <summary>
		/// Gets zero or more business entity's from the database that match a particular keyword(s)
		/// </summary>
		public virtual CEExternalPresentationVersions GetSearchTop(int AuthUserID, string Keyword, int TopNum){
			return new CDAExternalPresentationVersion().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
	#endregion
	#region Validate
		/// <summary>
		/// This method should only be overriden if major custom validation needs to be done that is determined in code.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEExternalPresentationVersion ExternalPresentationVersion){
			// Always returns an empty CValidationResult; overrides add real checks.
			return new CValidationResult();
		}
	#endregion
	#region PerformActionSingle
		/// <summary>
		/// This is the base method to perform an action for single item
		/// </summary>
		public virtual CEExternalPresentationVersion PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			// No transaction is passed; the data layer runs the action on its own.
			return new CDAExternalPresentationVersion().PerformActionSingle(AuthUserID, action);
		}
	#endregion
	#region PerformActionMultiple
		/// <summary>
		/// This is the base method to perform an action for multiple item
		/// </summary>
		public virtual CEExternalPresentationVersions PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			return new CDAExternalPresentationVersion().PerformActionMultiple(AuthUserID, action);
		}
	#endregion
	#region PerformActionCustom
		/// <summary>
		/// This is the base method to perform a custom action for single item
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			// A null transaction keeps this custom action outside any caller's unit of work.
			return new CDAExternalPresentationVersion().PerformActionSingleCustom(AuthUserID, action, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base method to perform a custom action for multiple item
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			return new CDAExternalPresentationVersion().PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx)null);
		}
		/// <summary>
		/// This is the base method to perform a custom action for single item
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			// Joins the caller's transaction, which the caller still has to commit and close.
			return new CDAExternalPresentationVersion().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		/// <summary>
		/// This is the base method to perform a custom action for multiple item
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			return new CDAExternalPresentationVersion().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	#endregion
	}
	#endregion
}
#pragma warning restore 1591
