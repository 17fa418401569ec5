/*
 * Service layer for CEModelScenarioContent records, built on CDAModelScenarioContent, that puts
 * transaction control and archiving around saves and deletes. The full Save and Delete overloads
 * get a CConnectionTx from GetConnectionTx and carry out the data-access and CSArchive steps on
 * it. They then Commit, or Rollback and rethrow on any exception, and close the transaction in
 * finally. The shorter overloads supply null for the transaction and false for deepSave. Lookups
 * can filter by content type, scenario, name, user and model ID, and they, the searches and the
 * PerformAction calls go directly to a new CDAModelScenarioContent without opening or committing a
 * transaction here.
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
	/// Keeps no fields; a new CDAModelScenarioContent is created inside each method, and all
	/// members are virtual so subclasses can change them.
	/// </summary>
	public class CSModelScenarioContentBase
	{

		/// <summary>
		/// Because null cannot convert to bool, this binds to the CConnectionTx overload, which in
		/// turn sets deepSave to false.
		/// </summary>
		public virtual CEModelScenarioContent Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent, string saveComment)
		{
			return Save(AuthUserID, appSettings, ModelScenarioContent, saveComment, null);
		}

		/// <summary>
		/// Leaves the transaction null and forwards the caller's deepSave to the full overload.
		/// </summary>
		public virtual CEModelScenarioContent Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ModelScenarioContent, saveComment, null, deepSave);
		}


		/// <summary>
		/// Keeps the caller's transaction and supplies false for deepSave.
		/// </summary>
		public virtual CEModelScenarioContent Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ModelScenarioContent, saveComment, cnnTx, false);
		}

		/// <summary>
		///   Saves a single row into the database.  Either Inserts a new one or Updates an existing one as appropriate.
		/// </summary>
		/// <returns>
		///   CEModelScenarioContent containing the saved data, including the new primary key if the save was an insert.
		/// </returns>
		public virtual CEModelScenarioContent Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The archive step below reads returnEntity, the object DA.Save gave back, so a
				// primary key assigned on insert and the TransactionID from the save are what get
				// archived.
				CEModelScenarioContent returnEntity = DA.Save(AuthUserID, ModelScenarioContent, cnnTx);
				// Only entities whose ShouldArchive returns true are archived. The archive is
				// written on this same cnnTx, so a failure there rolls back the save too.
				if (returnEntity.ShouldArchive())
				{
					// The caller's saveComment becomes the archive comment. The TransactionID is
					// converted with ForceInt, with 0 as its second argument.
					CEArchive archive = new CEArchive(returnEntity, CLibraryUtils.ForceInt(returnEntity.TransactionID, 0), saveComment);
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit follows both writes. An exception anywhere above goes to Rollback and is
				// rethrown, and the transaction is closed in finally either way.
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
		///   Deletes the database rows corresponding to the values in the passed CEModelScenarioContent.  
		///   The only value used from the entity is the primary key or the associated data rows.
		/// </summary>
		/// <param name="ModelScenarioContent"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent)
		{
			Delete(AuthUserID, appSettings, ModelScenarioContent, null);
		}

		/// <summary>
		///   Deletes the passed CEModelScenarioContent, archiving it and logging it with its children first.
		/// </summary>
		/// <param name="ModelScenarioContent"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContent ModelScenarioContent, CConnectionTx cnnTx)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archiving and logging come first, on the same transaction, while the row still
				// exists. An exception from any step rolls back before DA.Delete is reached.
				if (ModelScenarioContent.ShouldArchive())
				{

					// The archive comment is fixed to Deleted here, whatever the caller might have
					// wanted for a save.
					CEArchive archive = new CEArchive(ModelScenarioContent, CLibraryUtils.ForceInt(ModelScenarioContent.TransactionID, 0), "Deleted");
					CSArchive archiveService = new CSArchive();
					archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
				}


				// The label passed is Deleted followed by a backslash. Unlike the archive calls,
				// LogEntity is not handed cnnTx.
				CLibraryUtils.LogEntity(appSettings, ModelScenarioContent, "Deleted\\");

				// log children
				var archiveService2 = new CSArchive();
				// The existing comment says this call logs the children. It receives true, the
				// same label and the open transaction.
				archiveService2.LogArchives(AuthUserID, appSettings, ModelScenarioContent, "Deleted\\", true, cnnTx);



				// Removal happens only after archiving and logging have finished without an
				// exception, and just before Commit.
				DA.Delete(AuthUserID, ModelScenarioContent, cnnTx);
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
		///   Deletes a list of CEModelScenarioContent entities as a single transaction.  All deleted successfully or the whole transaction is abandoned.
		/// </summary>
		/// <param name="ModelScenarioContents"></param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContents ModelScenarioContents)
		{
			Delete(AuthUserID, appSettings, ModelScenarioContents, null);
		}


		/// <summary>
		/// One transaction covers the whole collection: each entity is archived if needed and
		/// logged, then DA.Delete removes them all at once, followed by one Commit. Any exception
		/// rolls everything back. An empty collection still calls DA.Delete and commits.
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContents ModelScenarioContents, CConnectionTx cnnTx)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach(var ModelScenarioContent in ModelScenarioContents)
				{
					if (ModelScenarioContent.ShouldArchive())
					{
						CEArchive archive = new CEArchive(ModelScenarioContent, CLibraryUtils.ForceInt(ModelScenarioContent.TransactionID, 0), "Deleted");
						// Each entity that needs archiving gets its own new CSArchive instance.
						CSArchive archiveService = new CSArchive();
						archive = archiveService.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, ModelScenarioContent, "Deleted\\");

					// log children
					var archiveService2 = new CSArchive();
					archiveService2.LogArchives(AuthUserID, appSettings, ModelScenarioContent, "Deleted\\", true, cnnTx);
				}

				// A single data-layer call deletes every entity in the collection after the
				// per-entity loop completes.
				DA.Delete(AuthUserID, ModelScenarioContents, cnnTx);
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
		/// Direct data-layer lookup by key, with no transaction handling in this layer.
		/// </summary>
		public virtual CEModelScenarioContent GetByPrimaryKey(int AuthUserID, int ModelScenario_Content_ID)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetByPrimaryKey(AuthUserID, ModelScenario_Content_ID);
		}

		public virtual CEModelScenarioContent GetByPrimaryKey(int AuthUserID, int ModelScenario_Content_ID, bool Deep_Load)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			CEModelScenarioContent ModelScenarioContent;
		        ModelScenarioContent = DA.GetByPrimaryKey(AuthUserID, ModelScenario_Content_ID);

		    return ModelScenarioContent;
		}

		/// <summary>
		/// Filters by content type, scenario, name, user and model ID, where ModelID is a string.
		/// Sort and paging are filled with Undefined, true, 0 and 0.
		/// </summary>
		public virtual CEModelScenarioContents GetByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID, string Name, int UserID, string ModelID)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetByForeignKey(AuthUserID, ModelContentType_ID, Scenario_ID, Name, UserID, ModelID, enColModelScenarioContent.Undefined, true, 0, 0);
		}

		/// <summary>
		/// Same filters as the overload above, but the caller chooses the sort column, direction,
		/// page size and page number.
		/// </summary>
		public virtual CEModelScenarioContents GetByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID, string Name, int UserID, string ModelID, enColModelScenarioContent SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetByForeignKey(AuthUserID, ModelContentType_ID, Scenario_ID, Name, UserID, ModelID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Combines the foreign-key filters with a Keyword. Paging arguments precede the sort
		/// arguments and are forwarded in that order.
		/// </summary>
		public virtual CEModelScenarioContents GetSearchByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID, string Name, int UserID, string ModelID, string Keyword, int PageSize, int PageNum, enColModelScenarioContent SortColumn, bool SortAscending)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetSearchByForeignKey(AuthUserID, ModelContentType_ID, Scenario_ID, Name, UserID, ModelID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEModelScenarioContents GetAll(int AuthUserID)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetAll(AuthUserID);
		}

		public virtual CEModelScenarioContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			return DA.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEModelScenarioContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			CDAModelScenarioContent DA = new CDAModelScenarioContent();
			// GetSearchTop takes only a TopNum count, unlike the paged GetSearch above.
			return DA.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

        /// <summary>
        /// Hands back a fresh CValidationResult with nothing recorded in it; overriding this
        /// virtual method is how checks would be added.
        /// </summary>
        public virtual CValidationResult Validate(int AuthUserID, CEModelScenarioContent ModelScenarioContent)
		{
			CValidationResult vr = new CValidationResult();

			return vr;
		}

        /// <summary>
        /// The typed PerformAction variants return CEModelScenarioContent or
        /// CEModelScenarioContents, while the Custom variants return CEntityBase or
        /// CEntityArrayReturn.
        /// </summary>
        public virtual CEModelScenarioContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            return DA.PerformActionSingle(AuthUserID, action);
        }

        public virtual CEModelScenarioContents PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            return DA.PerformActionMultiple(AuthUserID, action);
        }

        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            // No transaction is supplied by the caller here, so null goes to the data layer's
            // transaction parameter.
            return DA.PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            return DA.PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            // The caller's cnnTx is forwarded as is. Nothing here commits, rolls back or closes
            // it, unlike Save and Delete.
            return DA.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAModelScenarioContent DA = new CDAModelScenarioContent();
            return DA.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
	}
}
