/*
 * Service layer for ExternalTokenType entities, between callers and the CDAExternalTokenType
 * data-access object. Save and Delete get a CConnectionTx from CConnectionTx.GetConnectionTx and
 * run the DAO call and any CSArchive writes on that one connection. They commit on success, call
 * Rollback and rethrow on any exception, and close the connection in finally. Reads and action
 * methods create a fresh DAO per call and return its result without touching a transaction. Every
 * method is virtual, so a derived service can replace single steps.
 */
#pragma warning disable 1591
//--------------------------------------------------------
// Service Laag GENERATED
//--------------------------------------------------------
using Welravia.Web.Utils;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Business.Service;
using Base.Data.DataAccess;


namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Non toegewezen methodes in deze klasse zijn volledig gebaseerd op de specificatie van het betreffende Entity.
	/// Methodes die niet toegewezen kunnen worden aan een kolom kunnen in een partial class methods bijgedefineerd worden
	/// </summary>
	public class CSExternalTokenTypeBase
	{
		#region Save Methods

		/// <summary>
		/// Shortest Save form, with no caller connection and deepSave false; every Save overload
		/// ends in the six-argument version below.
		/// </summary>
		public virtual CEExternalTokenType Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
			, string saveComment
		) {
			return this.Save(AuthUserID, appSettings, ExternalTokenType, saveComment, null, false);
		}

		public virtual CEExternalTokenType Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
			, string saveComment
			, bool deepSave
		) {
			return this.Save(AuthUserID, appSettings, ExternalTokenType, saveComment, null, deepSave);
		}

		public virtual CEExternalTokenType Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
			, string saveComment
			, CConnectionTx cnnTx
		) {
			return this.Save(AuthUserID, appSettings, ExternalTokenType, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Whatever GetConnectionTx returns is committed and closed by this method, so a caller
		/// passing its own cnnTx should expect Commit and Close to be called on the object returned
		/// for it.
		/// </summary>
		public virtual CEExternalTokenType Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
			, string saveComment
			, CConnectionTx cnnTx
			, bool deepSave
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAExternalTokenType daoExternalTokenType = new CDAExternalTokenType();
				CSArchive servArch = new CSArchive();

				// The entity returned by the DAO, not the input, is archived and returned, so any
				// values the DAO sets during the write are the ones recorded.
				CEExternalTokenType saved = daoExternalTokenType.Save(AuthUserID, ExternalTokenType, cnnTx);

				if (saved.ShouldArchive()) {
					// The archive takes TransactionID through CLibraryUtils.ForceInt with 0 as the
					// fallback argument, plus the caller's saveComment.
					CEArchive archive = new CEArchive(saved, CLibraryUtils.ForceInt(saved.TransactionID, 0), saveComment);
					// The archive write shares cnnTx, so an exception here reaches the catch,
					// which calls Rollback on the connection that also holds the entity write.
					archive = servArch.Save(AuthUserID, archive, "", cnnTx);
				}

				cnnTx.Commit();

				return saved;
			}
			catch (System.Exception ex) {
				cnnTx.Rollback();
				throw ex;
  			}
			finally {
				cnnTx.Close();
			}
		}
		#endregion

		#region Remove Methods

		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
		) {

			this.Delete(AuthUserID, appSettings, ExternalTokenType, null);
		}

		/// <summary>
		/// Archives and logs the entity before removing it, all on one connection, with the archive
		/// comment fixed to "Deleted".
		/// </summary>
		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenType ExternalTokenType
			, CConnectionTx cnnTx
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAExternalTokenType daoExternalTokenType = new CDAExternalTokenType();
				CSArchive servArch = new CSArchive();

				if (ExternalTokenType.ShouldArchive()) {
					CEArchive archive = new CEArchive(ExternalTokenType, CLibraryUtils.ForceInt(ExternalTokenType.TransactionID, 0), "Deleted");
					archive = servArch.Save(AuthUserID, archive, "", cnnTx);
				}

				// LogEntity takes no connection argument, unlike the archive calls around it, so
				// its work is not routed through cnnTx.
				CLibraryUtils.LogEntity(appSettings, ExternalTokenType, "Deleted\\");
				servArch.LogArchives(AuthUserID, appSettings, ExternalTokenType, "Deleted\\", true, cnnTx);

				// The DAO delete runs last, after archiving and logging have read the entity; an
				// exception in any earlier step skips it and leads to Rollback.
				daoExternalTokenType.Delete(AuthUserID, ExternalTokenType, cnnTx);
				cnnTx.Commit();

			}
			catch (System.Exception ex) {
				cnnTx.Rollback();
				throw ex;
  			}
			finally {
				cnnTx.Close();
			}

		}

		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenTypes ExternalTokenTypes
		) {

			this.Delete(AuthUserID, appSettings, ExternalTokenTypes, null);
		}

		/// <summary>
		/// Archives and logs each item in turn, then deletes the whole collection with a single DAO
		/// call, so no row is deleted until every item is processed. An empty collection skips the
		/// loop, but the DAO Delete and Commit still run. An exception on any item triggers
		/// Rollback before the delete.
		/// </summary>
		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEExternalTokenTypes ExternalTokenTypes
			, CConnectionTx cnnTx
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAExternalTokenType daoExternalTokenType = new CDAExternalTokenType();
				CSArchive servArch = new CSArchive();

				foreach(CEExternalTokenType curExternalTokenType in ExternalTokenTypes) {

					if (curExternalTokenType.ShouldArchive()) {
						CEArchive archive = new CEArchive(curExternalTokenType, CLibraryUtils.ForceInt(curExternalTokenType.TransactionID, 0), "Deleted");
						archive = servArch.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, curExternalTokenType, "Deleted\\");
					servArch.LogArchives(AuthUserID, appSettings, curExternalTokenType, "Deleted\\", true, cnnTx);

				}

				daoExternalTokenType.Delete(AuthUserID, ExternalTokenTypes, cnnTx);
				cnnTx.Commit();
			}
			catch (System.Exception ex) {
				cnnTx.Rollback();
				throw ex;
  			}
			finally {
				cnnTx.Close();
			}
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Reads take no connection argument, so they cannot join a caller's CConnectionTx.
		/// </summary>
		public virtual CEExternalTokenType GetByPrimaryKey(
			int AuthUserID
			, 			  int TokenType_ID
			) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetByPrimaryKey(AuthUserID, TokenType_ID);
		}
		public virtual CEExternalTokenType GetByPrimaryKey(
			int AuthUserID
			, 			  int TokenType_ID
			, bool Deep_Load
			) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetByPrimaryKey(AuthUserID, TokenType_ID);
		}
		/// <summary>
		/// Shorthand for the paged overload: passes _NotSet_ as sort column, ascending order, and 0
		/// for both PageSize and PageNum.
		/// </summary>
		public virtual CEExternalTokenTypes GetByForeignKey(
			int AuthUserID
			) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetByForeignKey(AuthUserID, enColExternalTokenType._NotSet_, true, 0, 0);
		}
		public virtual CEExternalTokenTypes GetByForeignKey(
			int AuthUserID
			, 			  enColExternalTokenType SortColumn
			, 			  bool SortAscending
			, 			  int PageSize
			, 			  int PageNum
			) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetByForeignKey(AuthUserID,  SortColumn, SortAscending, PageSize, PageNum);
		}
		/// <summary>
		/// Argument order differs from GetByForeignKey: Keyword and paging come before the sort
		/// column and direction.
		/// </summary>
		public virtual CEExternalTokenTypes GetSearchByForeignKey(
			int AuthUserID
			, string Keyword
			, int PageSize
			, int PageNum
			, 			  enColExternalTokenType SortColumn
			, 			  bool SortAscending
			) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetSearchByForeignKey(AuthUserID,  Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEExternalTokenTypes GetAll(
            int AuthUserID
        ) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetAll(AuthUserID);
		}

		public virtual CEExternalTokenTypes GetSearch(
		    int AuthUserID
			, string Keyword
			, int PageSize
			, int PageNum
		) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEExternalTokenTypes GetSearchTop(
		    int AuthUserID
			, string Keyword
			, int TopNum
		) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion

		#region Validate Methods

		/// <summary>
		/// Returns a fresh CValidationResult with nothing added, so any checks must come from an
		/// override.
		/// </summary>
		public virtual CValidationResult Validate(
			int AuthUserID
			, CEExternalTokenType ExternalTokenType
		) {
			CValidationResult val = new CValidationResult();

			return val;
		}
		#endregion

		#region Action Methods
		/// <summary>
		/// Action methods hand the IServiceAction straight to the DAO; none of them commit, roll
		/// back or close a connection.
		/// </summary>
		public virtual CEExternalTokenType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.PerformActionSingle(AuthUserID, action);
		}

		public virtual CEExternalTokenTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			return dao.PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// Without a caller connection, the DAO receives a null typed as CConnectionTx and handles
		/// the connection itself.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			CEntityBase __retVal = dao.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx) null);
			return __retVal;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			CEntityArrayReturn __retVal = dao.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx) null);
			return __retVal;
		}

		/// <summary>
		/// The caller's cnnTx goes through unchanged; unlike Save and Delete, this service neither
		/// commits nor closes it.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			CEntityBase __retVal = dao.PerformActionSingleCustom(AuthUserID, action, cnnTx);
			return __retVal;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {
			CDAExternalTokenType dao = new CDAExternalTokenType();
			CEntityArrayReturn __retVal = dao.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
			return __retVal;
		}
		#endregion
	}
}
