/*
 * Service layer for ModelProperty entities, wrapping the CDAModelProperty data-access object. Save
 * and Delete run the DAO write and any CSArchive records on one CConnectionTx from
 * CConnectionTx.GetConnectionTx. They commit when every step returns, call Rollback and rethrow
 * when one throws, and close the connection in finally. List reads filter by a string ModelID
 * foreign key and, like the action methods, create a new DAO per call with no transaction handling
 * here. Every method is virtual so a derived service can override it.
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
	public class CSModelPropertyBase
	{
		#region Save Methods

		/// <summary>
		/// Simplest Save entry, with no connection and deepSave false; all four Save overloads
		/// funnel into the last one.
		/// </summary>
		public virtual CEModelProperty Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEModelProperty ModelProperty
			, string saveComment
		) {
			return this.Save(AuthUserID, appSettings, ModelProperty, saveComment, null, false);
		}

		public virtual CEModelProperty Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEModelProperty ModelProperty
			, string saveComment
			, bool deepSave
		) {
			return this.Save(AuthUserID, appSettings, ModelProperty, saveComment, null, deepSave);
		}

		public virtual CEModelProperty Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEModelProperty ModelProperty
			, string saveComment
			, CConnectionTx cnnTx
		) {
			return this.Save(AuthUserID, appSettings, ModelProperty, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Commits and closes whatever GetConnectionTx hands back, including when the caller
		/// supplied cnnTx, so the caller should expect Commit and Close on that object.
		/// </summary>
		public virtual CEModelProperty Save(
			int AuthUserID
			, CEAppSettings appSettings
			, CEModelProperty ModelProperty
			, string saveComment
			, CConnectionTx cnnTx
			, bool deepSave
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAModelProperty daoModelProperty = new CDAModelProperty();
				CSArchive servArch = new CSArchive();

				// Later steps use the DAO's returned entity rather than the argument, so the
				// archive records the state after the write.
				CEModelProperty saved = daoModelProperty.Save(AuthUserID, ModelProperty, cnnTx);

				if (saved.ShouldArchive()) {
					// The archive carries saveComment and the TransactionID run through
					// CLibraryUtils.ForceInt with fallback argument 0.
					CEArchive archive = new CEArchive(saved, CLibraryUtils.ForceInt(saved.TransactionID, 0), saveComment);
					// Runs on the same cnnTx as the entity write, so an exception here sends both
					// through the Rollback in the catch.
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
			, CEModelProperty ModelProperty
		) {

			this.Delete(AuthUserID, appSettings, ModelProperty, null);
		}

		/// <summary>
		/// The archive comment is fixed to "Deleted", and the archive write and logging come before
		/// the row is removed.
		/// </summary>
		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEModelProperty ModelProperty
			, CConnectionTx cnnTx
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAModelProperty daoModelProperty = new CDAModelProperty();
				CSArchive servArch = new CSArchive();

				if (ModelProperty.ShouldArchive()) {
					CEArchive archive = new CEArchive(ModelProperty, CLibraryUtils.ForceInt(ModelProperty.TransactionID, 0), "Deleted");
					archive = servArch.Save(AuthUserID, archive, "", cnnTx);
				}

				// LogEntity gets appSettings but no cnnTx, so its work sits outside the connection
				// the other calls share.
				CLibraryUtils.LogEntity(appSettings, ModelProperty, "Deleted\\");
				servArch.LogArchives(AuthUserID, appSettings, ModelProperty, "Deleted\\", true, cnnTx);

				// Removal comes after archiving and logging; if any of them throws, this line is
				// skipped and Rollback runs.
				daoModelProperty.Delete(AuthUserID, ModelProperty, cnnTx);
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
			, CEModelPropertys ModelPropertys
		) {

			this.Delete(AuthUserID, appSettings, ModelPropertys, null);
		}

		/// <summary>
		/// Each item is archived and logged inside the loop, then one DAO call deletes the whole
		/// collection on the same connection.
		/// </summary>
		public virtual void Delete
		(
		    int AuthUserID
			, CEAppSettings appSettings
			, CEModelPropertys ModelPropertys
			, CConnectionTx cnnTx
		) {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try {
				CDAModelProperty daoModelProperty = new CDAModelProperty();
				CSArchive servArch = new CSArchive();

				// An empty collection skips the loop entirely, yet the bulk Delete and Commit
				// below still execute.
				foreach(CEModelProperty curModelProperty in ModelPropertys) {

					if (curModelProperty.ShouldArchive()) {
						CEArchive archive = new CEArchive(curModelProperty, CLibraryUtils.ForceInt(curModelProperty.TransactionID, 0), "Deleted");
						archive = servArch.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, curModelProperty, "Deleted\\");
					servArch.LogArchives(AuthUserID, appSettings, curModelProperty, "Deleted\\", true, cnnTx);

				}

				// Because deletion waits until after the loop, an exception on any item rolls back
				// before any ModelProperty row is deleted.
				daoModelProperty.Delete(AuthUserID, ModelPropertys, cnnTx);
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
		/// Reads pass no connection to the DAO, so they cannot take part in a caller's
		/// CConnectionTx.
		/// </summary>
		public virtual CEModelProperty GetByPrimaryKey(
			int AuthUserID
			, 			  int ModelProperty_ID
			) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetByPrimaryKey(AuthUserID, ModelProperty_ID);
		}
		public virtual CEModelProperty GetByPrimaryKey(
			int AuthUserID
			, 			  int ModelProperty_ID
			, bool Deep_Load
			) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetByPrimaryKey(AuthUserID, ModelProperty_ID);
		}
		/// <summary>
		/// Unpaged form filtered by ModelID: sort column _NotSet_, ascending, and PageSize and
		/// PageNum both 0.
		/// </summary>
		public virtual CEModelPropertys GetByForeignKey(
			int AuthUserID
			, 			  string ModelID
			) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetByForeignKey(AuthUserID, ModelID, enColModelProperty._NotSet_, true, 0, 0);
		}
		public virtual CEModelPropertys GetByForeignKey(
			int AuthUserID
			, 			  string ModelID
			, 			  enColModelProperty SortColumn
			, 			  bool SortAscending
			, 			  int PageSize
			, 			  int PageNum
			) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetByForeignKey(AuthUserID, ModelID,  SortColumn, SortAscending, PageSize, PageNum);
		}
		/// <summary>
		/// Parameter order differs from GetByForeignKey: ModelID, Keyword and paging come first,
		/// and sort column and direction come last.
		/// </summary>
		public virtual CEModelPropertys GetSearchByForeignKey(
			int AuthUserID
			, string ModelID
			, string Keyword
			, int PageSize
			, int PageNum
			, 			  enColModelProperty SortColumn
			, 			  bool SortAscending
			) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetSearchByForeignKey(AuthUserID, ModelID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEModelPropertys GetAll(
            int AuthUserID
        ) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetAll(AuthUserID);
		}

		public virtual CEModelPropertys GetSearch(
		    int AuthUserID
			, string Keyword
			, int PageSize
			, int PageNum
		) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEModelPropertys GetSearchTop(
		    int AuthUserID
			, string Keyword
			, int TopNum
		) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion

		#region Validate Methods

		/// <summary>
		/// Produces an empty CValidationResult; any rule has to be added by overriding this virtual
		/// method.
		/// </summary>
		public virtual CValidationResult Validate(
			int AuthUserID
			, CEModelProperty ModelProperty
		) {
			CValidationResult val = new CValidationResult();

			return val;
		}
		#endregion

		#region Action Methods
		/// <summary>
		/// Action methods forward the IServiceAction to the DAO with no commit, rollback or close
		/// in this class.
		/// </summary>
		public virtual CEModelProperty PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.PerformActionSingle(AuthUserID, action);
		}

		public virtual CEModelPropertys PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAModelProperty dao = new CDAModelProperty();
			return dao.PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// With no caller connection, a null typed as CConnectionTx is passed, leaving connection
		/// handling to the DAO.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAModelProperty dao = new CDAModelProperty();
			CEntityBase __retVal = dao.PerformActionSingleCustom(AuthUserID, action, (CConnectionTx) null);
			return __retVal;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) {
			CDAModelProperty dao = new CDAModelProperty();
			CEntityArrayReturn __retVal = dao.PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx) null);
			return __retVal;
		}

		/// <summary>
		/// Forwards the caller's cnnTx untouched; committing and closing it remain the caller's
		/// job.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {
			CDAModelProperty dao = new CDAModelProperty();
			CEntityBase __retVal = dao.PerformActionSingleCustom(AuthUserID, action, cnnTx);
			return __retVal;
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx) {
			CDAModelProperty dao = new CDAModelProperty();
			CEntityArrayReturn __retVal = dao.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
			return __retVal;
		}
		#endregion
	}
}
