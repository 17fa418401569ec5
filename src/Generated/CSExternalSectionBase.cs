namespace Base.Business.Service.Generated
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;

	using Base.Business.Entities;
	using Base.Business.Entities.Generated;
	using Base.Data.DataAccess;
	using Base.Data.DataAccess.Generated;
	using Welravia.Library.Entities;
	using Welravia.Library.Utils;
	using Welravia.Web.Utils;

	/// <summary>
	/// Service for external sections. Every write method runs its data access, archive and log
	/// calls on one connection transaction, then commits it or rolls it back and closes it.
	/// </summary>
	public class CSExternalSectionBase
	{

		/// <summary>
		/// Saves specified <see cref="CEExternalSection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		/// <returns>New <see cref="CEExternalSection" /> object or collection of objects.</returns>
		/// <remarks>
		/// For new <see cref="CEExternalSection" /> object, new ID.
		/// </remarks>
		public virtual CEExternalSection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection, string saveComment)
		{
			// Convenience overload. It passes no transaction and deepSave false, so the full
			// overload sets up its own transaction.
			return Save(AuthUserID, appSettings, ExternalSection, saveComment, null, false);
		}

		public virtual CEExternalSection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ExternalSection, saveComment, null, deepSave);
		}

		public virtual CEExternalSection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ExternalSection, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Saves specified <see cref="CEExternalSection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		/// <returns>New <see cref="CEExternalSection" /> object or collection of objects.</returns>
		/// <remarks>
		/// For new <see cref="CEExternalSection" /> object, new ID.
		/// </remarks>
		public virtual CEExternalSection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// From here on, the commit, rollback and close calls act on whatever GetConnectionTx
			// returns for the argument, including when the argument is null.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// The archive below is built from the returned entity, not the argument, so it
				// carries what the data layer produced, such as a newly assigned ID and
				// TransactionID.
				CEExternalSection newExternalSection = new CDAExternalSection().Save(AuthUserID, ExternalSection, cnnTx);
				// Only entities that report ShouldArchive get an archive row. The others are saved
				// and committed without one.
				if (newExternalSection.ShouldArchive())
				{
					// A TransactionID that ForceInt cannot turn into an int is stored as 0, so for
					// example a missing value gives an archive tied to transaction 0. The caller's
					// saveComment goes into the archive entity itself, while CSArchive.Save gets
					// an empty comment.
					CEArchive newArchive = new CEArchive(newExternalSection, CLibraryUtils.ForceInt(newExternalSection.TransactionID, 0), saveComment);
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}

				// Commit happens only after both the entity save and its archive have succeeded. A
				// failure in either one reaches the catch and rolls back both.
				cnnTx.Commit();
				return newExternalSection;
			}
			catch( Exception ex )
			{
				// Rollback undoes the entity write and any archive row together, and the exception
				// is then passed on to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs on success and failure alike, so the connection is closed even after a
				// commit or a rethrow.
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Deletes specified <see cref="CEExternalSection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection)
		{
			// Passes a null transaction to the overload that wraps the delete in a transaction.
			Delete(AuthUserID, appSettings, ExternalSection, null);
		}

		/// <summary>
		/// Deletes specified <see cref="CEExternalSection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSection ExternalSection, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// The archive is written before the row is deleted, so it records the entity as it
				// was just before removal.
				if (ExternalSection.ShouldArchive())
				{
					// Deletes are archived with the fixed comment "Deleted". As in Save, a
					// TransactionID that cannot be converted becomes 0.
					CEArchive newArchive = new CEArchive(ExternalSection, CLibraryUtils.ForceInt(ExternalSection.TransactionID, 0), "Deleted");
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				
				// Logging runs before the delete. An exception thrown while logging therefore
				// stops the delete, and the transaction is rolled back.
				CLibraryUtils.LogEntity(appSettings, ExternalSection, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSection, "Deleted\\", true, cnnTx);
				
				// The delete comes last, so the archive and log steps above still see the existing
				// record.
				new CDAExternalSection().Delete(AuthUserID, ExternalSection, cnnTx);

				cnnTx.Commit();
			}
			catch( Exception ex )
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
		/// Deletes specified <see cref="CEExternalSections" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSections ExternalSections)
		{

			Delete(AuthUserID, appSettings, ExternalSections, null);
		}

		/// <summary>
		/// Deletes specified <see cref="CEExternalSection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSection"><see cref="CEExternalSection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSections ExternalSections, CConnectionTx cnnTx)
		{
			// One transaction covers the whole collection, so all items are deleted or none are.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// Each item is archived and logged in turn. An exception on any item rolls back
				// the archives already written for earlier items.
				foreach (CEExternalSection ExternalSection in ExternalSections)
				{
					if (ExternalSection.ShouldArchive())
					{
						CEArchive newArchive = new CEArchive(ExternalSection, CLibraryUtils.ForceInt(ExternalSection.TransactionID, 0), "Deleted");
						newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, ExternalSection, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSection, "Deleted\\", true, cnnTx);
				}
				
				// A single bulk delete runs after every item has been archived and logged. With an
				// empty collection the loop does nothing, but this call and the commit still run.
				new CDAExternalSection().Delete(AuthUserID, ExternalSections, cnnTx);
				cnnTx.Commit();
			}
			catch( Exception ex )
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
		/// Gets single <see cref="CEExternalSection" /> by primary key.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="Section_ID">Section ID.</param>
		public virtual CEExternalSection GetByPrimaryKey(int AuthUserID, int Section_ID)
		{
			// Passes straight through to the data layer. Not-found handling is whatever
			// CDAExternalSection does.
			return new CDAExternalSection().GetByPrimaryKey(AuthUserID, Section_ID);
		}

		/// <summary>
		/// Gets single <see cref="CEExternalSection" /> by primary key.
		/// </summary>
		/// <param name="Section_ID">Section ID.</param>
		/// <returns>Requested <see cref="CEExternalSection" /> entity.</returns>
		public virtual CEExternalSection GetByPrimaryKey(int AuthUserID, int Section_ID, bool Deep_Load)
		{
			// Deep_Load is not passed on, so this behaves the same as the two-argument overload.
			return new CDAExternalSection().GetByPrimaryKey(AuthUserID, Section_ID);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSection" /> entities by Presentation_Version_ID.
		/// </summary>
		public virtual CEExternalSections GetByForeignKey(int AuthUserID, int Presentation_Version_ID)
		{
			// Uses the defaults NONE as the sort column, true for ascending, and 0 for both page
			// size and page number.
			return new CDAExternalSection().GetByForeignKey(AuthUserID, Presentation_Version_ID, enColExternalSection.NONE, true, 0, 0);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSection" /> entities by Presentation_Version_ID.
		/// </summary>
		public virtual CEExternalSections GetByForeignKey(int AuthUserID, int Presentation_Version_ID, 
			Base.Business.Entities.enColExternalSection SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAExternalSection().GetByForeignKey(AuthUserID, Presentation_Version_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Note the argument order. Page size and number come before the sort column here, while
		/// GetByForeignKey takes the sort arguments first.
		/// </summary>
		public virtual CEExternalSections GetSearchByForeignKey(int AuthUserID, int Presentation_Version_ID, string Keyword, 
			int PageSize, int PageNum, Base.Business.Entities.enColExternalSection SortColumn, bool SortAscending)
		{
			return new CDAExternalSection().GetSearchByForeignKey(AuthUserID, Presentation_Version_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSection" /> entities.
		/// </summary>
		/// <returns>Collection of all <see cref="CEExternalSection" /> entities.</returns>
		public virtual CEExternalSections GetAll(int AuthUserID)
		{
			return new CDAExternalSection().GetAll(AuthUserID);
		}

		public virtual CEExternalSections GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAExternalSection().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEExternalSections GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAExternalSection().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		/// <summary>
		/// Always returns a new CValidationResult with nothing added to it.
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, CEExternalSection ExternalSection)
		{
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// Runs the action through the data layer with no transaction. appSettings is accepted but
		/// not used.
		/// </summary>
		public virtual CEExternalSection PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalSection().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEExternalSections PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalSection().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// These overloads pass a null transaction. The ones taking cnnTx pass the caller's
			// transaction through unchanged and do not commit or close it here.
			return new CDAExternalSection().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalSection().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAExternalSection().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAExternalSection().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
