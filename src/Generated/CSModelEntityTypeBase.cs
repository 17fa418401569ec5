/*
 * Service layer for CEModelEntityType records that wraps a CDAModelEntityType data-access object
 * and adds transaction handling and archiving around writes. The full Save and Delete overloads
 * get a CConnectionTx through GetConnectionTx and run the data-access call plus any CSArchive work
 * on it. They then Commit, or on any exception Rollback and rethrow, and Close in every case. The
 * shorter Save and Delete overloads only supply null for the transaction and false for deepSave
 * before reaching the full ones. Reads, searches and PerformAction calls create a fresh
 * CDAModelEntityType and pass their arguments straight to it, without opening, committing or
 * closing a transaction here.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Holds no fields. Each call builds its own CDAModelEntityType, so an instance carries no
	/// state between calls, and every member is virtual so a derived service can replace it.
	/// </summary>
	public class CSModelEntityTypeBase
	{

		/// <summary>
		/// The null literal can only bind to the CConnectionTx overload, because null does not
		/// convert to bool, so this call reaches the overload that then fixes deepSave to false.
		/// </summary>
		public virtual CEModelEntityType Save(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType, string saveComment)
		{
			return Save(AuthUserID, appSettings, ModelEntityType, saveComment, null);
		}

		/// <summary>
		/// Forwards the caller's deepSave flag with a null transaction straight to the full
		/// overload.
		/// </summary>
		public virtual CEModelEntityType Save(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ModelEntityType, saveComment, null, deepSave);
		}


		/// <summary>
		/// Passes the caller's transaction through unchanged and fixes deepSave to false.
		/// </summary>
		public virtual CEModelEntityType Save(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ModelEntityType, saveComment, cnnTx, false);
		}

		/// <summary>
		///   Saves a single row into the database.  Either Inserts a new one or Updates an existing one as appropriate.
		/// </summary>
		/// <returns>
		///   CEModelEntityType containing the saved data, including the new primary key if the save was an insert.
		/// </returns>
		public virtual CEModelEntityType Save(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archiving comes after DA.Save and reads returnEntity rather than the passed
				// entity. The archive therefore records what the data layer handed back, including
				// the new primary key on an insert and its TransactionID.
				CEModelEntityType returnEntity = DA.Save(AuthUserID, ModelEntityType, cnnTx);
				// An archive row is written only when ShouldArchive returns true, and on the same
				// cnnTx, so an exception in the archive step rolls the save back as well.
				if (returnEntity.ShouldArchive())
				{
					CEArchive archive = new CEArchive(returnEntity, CLibraryUtils.ForceInt(returnEntity.TransactionID, 0), saveComment);
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit is reached only after the save and any archive write have both succeeded.
				// Any exception goes to the catch, which rolls back instead, and finally closes
				// the transaction whether or not it committed.
				cnnTx.Commit();
				return returnEntity;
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
		///   Deletes the database rows corresponding to the values in the passed CEModelEntityType.  
		///   The only value used from the entity is the primary key or the associated data rows.
		/// </summary>
		/// <param name="ModelEntityType"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType)
		{
			Delete(AuthUserID, appSettings, ModelEntityType, null);
		}

		/// <summary>
		///   Deletes the passed CEModelEntityType, archiving it and logging it with its children first.
		/// </summary>
		/// <param name="ModelEntityType"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelEntityType ModelEntityType, CConnectionTx cnnTx)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archiving and both logging steps run before DA.Delete, while the row is still
				// present, and on the same transaction. An exception from any of them rolls back,
				// so the row is not removed.
				if (ModelEntityType.ShouldArchive())
				{

					// Unlike Save, the archive comment here is fixed to Deleted rather than taken
					// from the caller.
					CEArchive archive = new CEArchive(ModelEntityType, CLibraryUtils.ForceInt(ModelEntityType.TransactionID, 0), "Deleted");
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}


				// LogEntity receives appSettings and the label Deleted followed by a backslash,
				// but it is not given cnnTx.
				CLibraryUtils.LogEntity(appSettings, ModelEntityType, "Deleted\\");

				// log children
				var archiveService2 = new CSArchive();
				// LogArchives gets the same label, true and the open cnnTx; the existing comment
				// above says this step covers the entity's children.
				archiveService2.LogArchives(AuthUserID, appSettings, ModelEntityType, "Deleted\\", true, cnnTx);



				// The delete itself is the last step before Commit, so it runs only if every
				// archive and log call above returned normally.
				DA.Delete(AuthUserID, ModelEntityType, cnnTx);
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
		///   Deletes a list of CEModelEntityType entities as a single transaction.  All deleted successfully or the whole transaction is abandoned.
		/// </summary>
		/// <param name="ModelEntityTypes"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelEntityTypes ModelEntityTypes)
		{
			Delete(AuthUserID, appSettings, ModelEntityTypes, null);
		}


		/// <summary>
		/// Archives and logs each entity in turn, then removes the whole collection with one
		/// DA.Delete call and a single Commit. Any exception rolls the transaction back. An empty
		/// collection skips the loop but still reaches DA.Delete and Commit.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelEntityTypes ModelEntityTypes, CConnectionTx cnnTx)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach(var ModelEntityType in ModelEntityTypes)
				{
					if (ModelEntityType.ShouldArchive())
					{
						CEArchive archive = new CEArchive(ModelEntityType, CLibraryUtils.ForceInt(ModelEntityType.TransactionID, 0), "Deleted");
						// A new CSArchive is created for each entity that needs archiving, and
						// none is reused across iterations.
						CSArchive archiveService = new CSArchive();
						archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, ModelEntityType, "Deleted\\");

					// log children
					var archiveService2 = new CSArchive();
					archiveService2.LogArchives(AuthUserID, appSettings, ModelEntityType, "Deleted\\", true, cnnTx);
				}

				// All rows are deleted together only after every entity has been archived and
				// logged.
				DA.Delete(AuthUserID, ModelEntityTypes, cnnTx);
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
		/// A plain lookup through the data layer; no transaction is opened or committed here.
		/// </summary>
		public virtual CEModelEntityType GetByPrimaryKey(int AuthUserID, int ModelEntityType_ID)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			return DA.GetByPrimaryKey(AuthUserID, ModelEntityType_ID);
		}

		public virtual CEModelEntityType GetByPrimaryKey(int AuthUserID, int ModelEntityType_ID, bool Deep_Load)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			CEModelEntityType ModelEntityType;
		        ModelEntityType = DA.GetByPrimaryKey(AuthUserID, ModelEntityType_ID);

		    return ModelEntityType;
		}

		public virtual CEModelEntityTypes GetByForeignKey(int AuthUserID)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			// Supplies Undefined for the sort column, true for ascending, and 0 for both page size
			// and page number.
			return DA.GetByForeignKey(AuthUserID, enColModelEntityType.Undefined, true, 0, 0);
		}

		public virtual CEModelEntityTypes GetByForeignKey(int AuthUserID, enColModelEntityType SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			return DA.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Paging comes before sorting in this parameter list, and the arguments reach
		/// DA.GetSearchByForeignKey in that same order.
		/// </summary>
		public virtual CEModelEntityTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModelEntityType SortColumn, bool SortAscending)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			return DA.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEModelEntityTypes GetAll(int AuthUserID)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			return DA.GetAll(AuthUserID);
		}

		public virtual CEModelEntityTypes GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			return DA.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEModelEntityTypes GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDAModelEntityType DA = new CDAModelEntityType();
			// Takes a TopNum count in place of the page size and page number that GetSearch uses.
			return DA.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

        /// <summary>
        /// Returns a new CValidationResult with nothing added to it. A derived service can override
        /// this method to add its checks.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEModelEntityType ModelEntityType)
		{
			CValidationResult vr = new CValidationResult();

			return vr;
		}

        /// <summary>
        /// The typed PerformAction methods return CEModelEntityType or CEModelEntityTypes. The
        /// Custom ones return CEntityBase or CEntityArrayReturn.
        /// </summary>
        public virtual CEModelEntityType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            return DA.PerformActionSingle(AuthUserID, action);
        }

        public virtual CEModelEntityTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            return DA.PerformActionMultiple(AuthUserID, action);
        }

        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            // With no caller transaction, null is handed to the data layer as its transaction
            // argument.
            return DA.PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            return DA.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            // Forwards the caller's cnnTx unchanged. Unlike Save and Delete, it does not commit,
            // roll back or close that transaction.
            return DA.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAModelEntityType DA = new CDAModelEntityType();
            return DA.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
	}
}
