using System;
using System.Linq;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Welravia.Web.Utils;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Entities;
using Welravia.Library.Utils;

/// <summary>
///	This is the Business Service Layer class for the 
///	ModelScenarioPropertyDetail_CE object in the database.
/// </summary>
namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Service layer for ModelScenarioPropertyDetail records. Every save and delete runs inside one
	/// connection transaction, and any archive rows or logs written along the way use that same
	/// transaction.
	/// </summary>
	public class CSModelScenarioPropertyDetailBase
	{
		#region Save Methods
		/// <summary>
		///    Saves a ModelScenarioPropertyDetail object to the database.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetail">ModelScenarioPropertyDetail entity object.</param>
		/// <returns>Business Entity object of type CEModelScenarioPropertyDetail.</returns>
		public virtual CEModelScenarioPropertyDetail Save(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail, string saveComment)
		{
            // no connection object passed in, so default to standard save
            return Save(AuthUserID, appSettings, ModelScenarioPropertyDetail, saveComment, null);
        }

        /// <summary>
        /// The deepSave flag is passed through to the transactional overload with no connection
        /// supplied.
        /// </summary>
        public virtual CEModelScenarioPropertyDetail Save(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail, string saveComment, bool deepSave)
		{
            // no connection object passed in, so default to standard save
            return Save(AuthUserID, appSettings, ModelScenarioPropertyDetail, saveComment, null, deepSave);
        }

        /// <summary>
        /// Uses the supplied connection and passes deepSave as false.
        /// </summary>
        public virtual CEModelScenarioPropertyDetail Save(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ModelScenarioPropertyDetail, saveComment, cnnTx, false);
		}
		
		/// <summary>
		///    Saves a ModelScenarioPropertyDetail object to the database within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetail">ModelScenarioPropertyDetail object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this save should occur.</param>
        /// <returns>Business Entity object of type CEModelScenarioPropertyDetail.</returns>
        public virtual CEModelScenarioPropertyDetail Save(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
            // The overloads above pass null here. Whatever instance this returns is the one
            // committed, rolled back and closed below. A caller that passes its own cnnTx should
            // expect this method to commit and close it.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// The record save and its archive row must succeed or fail together, so both run on
			// the same cnnTx before the single commit.
			try
			{
                // The archive is built from the returned ceResult rather than the input object, so
                // it reflects the saved state and the TransactionID the save produced.
                CEModelScenarioPropertyDetail ceResult = new CDAModelScenarioPropertyDetail().Save(
			        AuthUserID, ModelScenarioPropertyDetail, cnnTx);
				
				// Only records that ask to be archived get an archive row. For the others this
				// method is a plain save and commit.
				if(ceResult.ShouldArchive())
				{
					// The TransactionID is forced to an int with 0 given as the fallback argument.
					// saveComment is stored with the archive entry.
					CEArchive ceArchive = new CEArchive(ceResult, CLibraryUtils.ForceInt(ceResult.TransactionID, 0), saveComment);
					// Passing cnnTx keeps the archive write in this transaction, so a failed
					// archive also undoes the record save when the catch rolls back.
					ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
				}

                // The commit runs only after both the save and any archive write have completed
                // without throwing.
                cnnTx.Commit();

                // The returned entity is the one from the data layer, not the object passed in.
                return ceResult;
			}
            catch (Exception err)
            {
                // The rollback discards both the record save and any archive row written on this
                // transaction.
                cnnTx.Rollback();
                // The error is rethrown so the caller still sees the failure after the rollback.
                throw err;
            }
            finally
            {
                // The connection is closed on every path, whether the transaction committed or
                // rolled back.
                cnnTx.Close();
            }
		}
		#endregion

		#region Delete Methods
		/// <summary>
		///    Performs a Delete via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetail">ModelScenarioPropertyDetail entity object.</param>
		public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail)
		{
			// Passes null so the transactional overload supplies and owns its own connection.
			Delete(AuthUserID, appSettings, ModelScenarioPropertyDetail, null);
		}
		
		/// <summary>
		///    Performs a Delete within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetail">ModelScenarioPropertyDetail object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this delete should occur.</param>
        public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail, CConnectionTx cnnTx)
		{
            // As in Save, the instance returned here is committed or rolled back and then closed
            // by this method, even when the caller passed it in.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// The order is archive, then logs, then delete. If any earlier step throws, the row is
			// not deleted and the rollback discards the archive write.
			try
			{
				// The archive is taken from the entity as passed in, before the row is removed,
				// and it carries the fixed comment "Deleted".
				if(ModelScenarioPropertyDetail.ShouldArchive())
				{
					CEArchive ceArchive = new CEArchive(ModelScenarioPropertyDetail, CLibraryUtils.ForceInt(ModelScenarioPropertyDetail.TransactionID, 0), "Deleted");
					ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
				}
				
				// The "as" cast yields null when the entity does not implement IArchiveable. The
				// "Deleted\\" value is passed to both log calls.
				CLibraryUtils.LogEntity(appSettings, ModelScenarioPropertyDetail as IArchiveable, "Deleted\\");
				// This runs on the same cnnTx, so any database writes it makes are covered by the
				// commit or rollback below.
				new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioPropertyDetail, "Deleted\\", true, cnnTx);
				
				// The delete runs last so that a record is never removed without its archive and
				// log steps having run first.
				new CDAModelScenarioPropertyDetail().Delete(
			        AuthUserID, ModelScenarioPropertyDetail, cnnTx);

                // The commit happens only after the archive, the logs and the delete have all
                // completed.
                cnnTx.Commit();
            }
            catch (Exception err)
            {
                // The rollback restores the row and drops the archive write. Anything LogEntity
                // wrote outside cnnTx is not covered by this rollback.
                cnnTx.Rollback();
                throw err;
            }
            finally
            {
                // The connection is closed on every path.
                cnnTx.Close();
            }
		}

		/// <summary>
		///    Performs a Delete via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetails">ModelScenarioPropertyDetails entity object.</param>
		public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetails ModelScenarioPropertyDetails)
		{
			// Passes null so the transactional overload supplies and owns its own connection.
			Delete(AuthUserID, appSettings, ModelScenarioPropertyDetails, null);
		}

		/// <summary>
		///    Performs a Delete within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetails">ModelScenarioPropertyDetails entity object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this delete should occur.</param>
        public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEModelScenarioPropertyDetails ModelScenarioPropertyDetails, CConnectionTx cnnTx)
		{
            // The whole collection is handled under one transaction, so either every item is
            // archived, logged and deleted, or none are.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// Archiving and logging happen per item, but the delete itself is one call for the
				// whole collection after the loop. An empty collection skips the loop and still
				// reaches the delete and the commit.
				foreach(CEModelScenarioPropertyDetail ceModelScenarioPropertyDetail in ModelScenarioPropertyDetails)
				{
					// Items that do not ask to be archived are still logged and deleted.
					if(ceModelScenarioPropertyDetail.ShouldArchive())
					{
						// Each archived item uses its own TransactionID, forced to an int with 0
						// as the fallback, and the comment "Deleted".
						CEArchive ceArchive = new CEArchive(ceModelScenarioPropertyDetail, CLibraryUtils.ForceInt(ceModelScenarioPropertyDetail.TransactionID, 0), "Deleted");
						ceArchive = new CSArchive().Save(AuthUserID, ceArchive, "", cnnTx);
					}
					
					// The "as" cast gives null for an item that does not implement IArchiveable.
					CLibraryUtils.LogEntity(appSettings, ceModelScenarioPropertyDetail as IArchiveable, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ceModelScenarioPropertyDetail, "Deleted\\", true, cnnTx);
				}
				
				// The bulk delete comes after every item has been archived and logged. A failure
				// on any item therefore leaves all rows in place once the rollback runs.
				new CDAModelScenarioPropertyDetail().Delete(
			        AuthUserID, ModelScenarioPropertyDetails, cnnTx);

                // One commit covers every item's archive and the bulk delete.
                cnnTx.Commit();
            }
            catch (Exception err)
            {
                // The rollback undoes the archive rows for every item processed so far.
                cnnTx.Rollback();
                throw err;
            }
            finally
            {
                cnnTx.Close();
            }
		}
		#endregion

		#region Get By PrimaryKey Methods
		/// <summary>
		///    Gets a single CEModelScenarioPropertyDetail object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Scenario_ID">Scenario_ID</param>		/// <param name="ModelProperty_ID">ModelProperty_ID</param>		/// <param name="Reference_Index">Reference_Index</param>		/// <returns>Business Entity object of type CEModelScenarioPropertyDetail.</returns>
		public virtual CEModelScenarioPropertyDetail GetByPrimaryKey(
			int AuthUserID, int Scenario_ID, int ModelProperty_ID, int Reference_Index)
		{
			// The key has three parts. All three must match for a single record to be returned.
			return new CDAModelScenarioPropertyDetail().GetByPrimaryKey(
				AuthUserID, Scenario_ID, ModelProperty_ID, Reference_Index);
		}

		/// <summary>
		///    Gets a single CEModelScenarioPropertyDetail object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Scenario_ID">Scenario_ID</param>		/// <param name="ModelProperty_ID">ModelProperty_ID</param>		/// <param name="Reference_Index">Reference_Index</param>		/// <param name="Deep_Load">Deep Load: if a foreign key is encountered, then load it</param>
		/// <returns>Business Entity object of type CEModelScenarioPropertyDetail.</returns>
		public virtual CEModelScenarioPropertyDetail GetByPrimaryKey(
			int AuthUserID, int Scenario_ID, int ModelProperty_ID, int Reference_Index, bool Deep_Load)
		{
			// Sends the same three key values to the data layer as the overload above.
			return new CDAModelScenarioPropertyDetail().GetByPrimaryKey(
				AuthUserID, Scenario_ID, ModelProperty_ID, Reference_Index);
		}
		#endregion
		
		#region Get By ForeignKey Methods
		/// <summary>
		///    Gets a CEModelScenarioPropertyDetails collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Scenario_ID">Scenario_ID</param>		/// <param name="ModelProperty_ID">ModelProperty_ID</param>		/// <param name="ModelID">ModelID</param>		/// <param name="UserID">UserID</param>		/// <param name="ReferenceName">ReferenceName</param>		/// <returns>Business Entity of type CEModelScenarioPropertyDetails.</returns>
		public virtual CEModelScenarioPropertyDetails GetByForeignKey(
			int AuthUserID, int Scenario_ID, int ModelProperty_ID, string ModelID, int UserID, string ReferenceName)
		{
			// The defaults sent to the data layer are sort column
			// enColModelScenarioPropertyDetail.All, ascending true, PageSize 0 and PageNum 0.
			return new CDAModelScenarioPropertyDetail().GetByForeignKey(
				AuthUserID, Scenario_ID, ModelProperty_ID, ModelID, UserID, ReferenceName, enColModelScenarioPropertyDetail.All, true, 0, 0);
		}
				
		/// <summary>
		///    Gets a CEModelScenarioPropertyDetails collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Scenario_ID">Scenario_ID</param>		/// <param name="ModelProperty_ID">ModelProperty_ID</param>		/// <param name="ModelID">ModelID</param>		/// <param name="UserID">UserID</param>		/// <param name="ReferenceName">ReferenceName</param>		/// <param name="SortColumn">column to sort by</param>
		/// <param name="SortAscending">perform ascending sort?</param>
		/// <param name="PageSize">size of the page</param>
		/// <param name="PageNum">page number</param>
		/// <returns>Business Entity of type CEModelScenarioPropertyDetails.</returns>
		public virtual CEModelScenarioPropertyDetails GetByForeignKey(
			int AuthUserID, int Scenario_ID, int ModelProperty_ID, string ModelID, int UserID, string ReferenceName,
			Base.Business.Entities.enColModelScenarioPropertyDetail SortColumn, bool SortAscending,
			int PageSize, int PageNum) 
		{
			// The arguments are passed through unchanged. Their order here is filters, then
			// SortColumn, SortAscending, PageSize and PageNum.
			return new CDAModelScenarioPropertyDetail().GetByForeignKey(
				AuthUserID, Scenario_ID, ModelProperty_ID, ModelID, UserID, ReferenceName, SortColumn, SortAscending, PageSize, PageNum);
		}
		#endregion

		#region Get Search By Foreign Key Methods
		/// <summary>
		///    Gets a CEModelScenarioPropertyDetails collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Scenario_ID">Scenario_ID</param>		/// <param name="ModelProperty_ID">ModelProperty_ID</param>		/// <param name="ModelID">ModelID</param>		/// <param name="UserID">UserID</param>		/// <param name="ReferenceName">ReferenceName</param>		/// <param name="Keyword">keyword to search by</param>
		/// <param name="PageSize">size of the page</param>
		/// <param name="PageNum">page number</param>
		/// <param name="SortColumn">column to sort by</param>
		/// <param name="SortAscending">perform ascending sort?</param>
		/// <returns>Business Entity of type CEModelScenarioPropertyDetails.</returns>
		public virtual CEModelScenarioPropertyDetails GetSearchByForeignKey(
			int AuthUserID, int Scenario_ID, int ModelProperty_ID, string ModelID, int UserID, string ReferenceName, string Keyword, int PageSize, int PageNum,
			Base.Business.Entities.enColModelScenarioPropertyDetail SortColumn, bool SortAscending) 
		{
			// This call's order differs from GetByForeignKey: Keyword, PageSize and PageNum come
			// before SortColumn and SortAscending. Swapping them to match will not compile only
			// where the types differ.
			return new CDAModelScenarioPropertyDetail().GetSearchByForeignKey(
				AuthUserID, Scenario_ID, ModelProperty_ID, ModelID, UserID, ReferenceName, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		#endregion
		
		#region Get All Methods
		/// <summary>
		///    Gets all values for a CEModelScenarioPropertyDetail entity via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <returns>
		///    A collection business entity object of type CEModelScenarioPropertyDetails.
		/// </returns>
		public virtual CEModelScenarioPropertyDetails GetAll(
			int AuthUserID)
		{
			// No filter or paging is applied at this layer.
			return new CDAModelScenarioPropertyDetail().GetAll(
				AuthUserID);
		}

		/// <summary>
		///    Searches values for a CEModelScenarioPropertyDetail entity via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <returns>
		///    A collection business entity object of type CEModelScenarioPropertyDetails.
		/// </returns>
		public virtual CEModelScenarioPropertyDetails GetSearch(
			int AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			// Keyword, PageSize and PageNum are passed straight through with no checks at this
			// layer.
			return new CDAModelScenarioPropertyDetail().GetSearch(
				AuthUserID, Keyword, PageSize, PageNum);
		}
		
		/// <summary>
		/// TopNum is passed through to cap the result at the data layer. No paging arguments are
		/// used.
		/// </summary>
		public virtual CEModelScenarioPropertyDetails GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return new CDAModelScenarioPropertyDetail().GetSearchTop(
				AuthUserID, Keyword, TopNum);
		}
		#endregion

		#region Validation Methods
		/// <summary>
		///    Validates a ModelScenarioPropertyDetail object.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="ModelScenarioPropertyDetail">ModelScenarioPropertyDetail entity object.</param>
		/// <returns>Validation result object.</returns>
		public virtual CValidationResult Validate(
			int AuthUserID, CEModelScenarioPropertyDetail ModelScenarioPropertyDetail)
		{
			// This returns a new CValidationResult with nothing added to it, and it is never
			// called by Save. Because the method is virtual, a subclass can supply real checks.
			return new CValidationResult();
		}
		#endregion

		#region Perform Action Single Methods
		/// <summary>
		///    Performs an action to get a single CEModelScenarioPropertyDetail object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">ModelScenarioPropertyDetail service action</param>
		/// <returns>Business Entity object of type CEModelScenarioPropertyDetail.</returns>
		public virtual CEModelScenarioPropertyDetail PerformActionSingle(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// This call has no cnnTx, so it runs outside any caller's transaction. appSettings is
			// not forwarded.
			return new CDAModelScenarioPropertyDetail().PerformActionSingle(AuthUserID, action);
		}
		#endregion

		#region Perform Action Custom Methods
		/// <summary>
		///    Performs an action to get a collection of ModelScenarioPropertyDetail objects via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="appSettings">app settings</param>
		/// <param name="action">ModelScenarioPropertyDetail service action</param>
		/// <returns>Business Entity object of type CEModelScenarioPropertyDetails.</returns>
		public virtual CEModelScenarioPropertyDetails PerformActionMultiple(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// This call has no cnnTx and does not forward appSettings.
			return new CDAModelScenarioPropertyDetail().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		///    Performs an action to get a single entity object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">service action</param>
		/// <returns>entity object</returns>
		public virtual CEntityBase PerformActionSingleCustom(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as the connection, so the data layer handles the connection for this
			// call.
			return new CDAModelScenarioPropertyDetail().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		///    Performs an action to get multiple entity objects via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">service action</param>
		/// <returns>entity array object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as the connection, so the data layer handles the connection for this
			// call.
			return new CDAModelScenarioPropertyDetail().PerformActionMultipleCustom(AuthUserID, action, null);
		}
		
		/// <summary>
		///    Performs an action to get a single entity object via the Data Access Layer within the context of an already-created connection & transaction object.
		///    This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">service action</param>
		/// <param name="cnnTx">existing connection transaction object</param>
		/// <returns>entity object</returns>
		public virtual CEntityBase PerformActionSingleCustom(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Forwards the caller's cnnTx so this action can share a transaction the caller
			// controls. This method does not commit or close it.
			return new CDAModelScenarioPropertyDetail().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}
		
		/// <summary>
		///    Performs an action to get multiple entity objects via the Data Access Layer within the context of an already-created connection & transaction object.
		///    This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">service action</param>
		/// <param name="cnnTx">existing connection transaction object</param>
		/// <returns>entity array object</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Forwards the caller's cnnTx without committing or closing it, leaving the
			// transaction under the caller's control.
			return new CDAModelScenarioPropertyDetail().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		#endregion

	}
}
