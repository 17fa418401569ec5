/*
 * Service-layer access to external section subsections, built on CDAExternalSectionSubsection.
 * Saves and deletes run on a CConnectionTx from CConnectionTx.GetConnectionTx. When the entity's
 * ShouldArchive allows it, they also save a CEArchive through CSArchive on that same transaction.
 * Deletes also log the entity before the row is removed. The method commits on success, rolls back
 * on any exception and closes the connection in every path. Reads, searches and the action methods
 * forward straight to the data layer with no transaction handling here.
 */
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
	/// Every member is virtual and each call creates a fresh CDAExternalSectionSubsection or
	/// CSArchive, so the class keeps no state between calls and a subclass can override members one
	/// at a time.
	/// </summary>
	public class CSExternalSectionSubsectionBase
	{

		/// <summary>
		/// Saves specified <see cref="CEExternalSectionSubsection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		/// <returns>New <see cref="CEExternalSectionSubsection" /> object or collection of objects.</returns>
		/// <remarks>
		/// For new <see cref="CEExternalSectionSubsection" /> object, new ID.
		/// </remarks>
		public virtual CEExternalSectionSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection, string saveComment)
		{
			// Passes null for cnnTx, so the full overload gets its connection from
			// CConnectionTx.GetConnectionTx, and passes false for deepSave.
			return Save(AuthUserID, appSettings, ExternalSectionSubsection, saveComment, null, false);
		}

		public virtual CEExternalSectionSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ExternalSectionSubsection, saveComment, null, deepSave);
		}

		public virtual CEExternalSectionSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ExternalSectionSubsection, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Saves specified <see cref="CEExternalSectionSubsection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		/// <returns>New <see cref="CEExternalSectionSubsection" /> object or collection of objects.</returns>
		/// <remarks>
		/// For new <see cref="CEExternalSectionSubsection" /> object, new ID.
		/// </remarks>
		public virtual CEExternalSectionSubsection Save(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The object GetConnectionTx returns is the one committed on success, rolled back on
			// failure and closed in the finally block, including after a successful Commit.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// The data layer's returned entity, not the argument, is archived and returned, so
				// the archive records what Save produced, such as a new ID for a new row.
				CEExternalSectionSubsection newExternalSectionSubsection = new CDAExternalSectionSubsection().Save(AuthUserID, ExternalSectionSubsection, cnnTx);
				if (newExternalSectionSubsection.ShouldArchive())
				{
					// saveComment is stored in the CEArchive itself. TransactionID goes through
					// ForceInt with 0 as its second argument.
					CEArchive newArchive = new CEArchive(newExternalSectionSubsection, CLibraryUtils.ForceInt(newExternalSectionSubsection.TransactionID, 0), saveComment);
					// Running on the same cnnTx means the archive row commits or rolls back
					// together with the entity save.
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}

				// Commit is reached only after both writes succeed. An exception from either one
				// skips it and goes to Rollback.
				cnnTx.Commit();
				return newExternalSectionSubsection;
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
		/// Deletes specified <see cref="CEExternalSectionSubsection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection)
		{
			// Passes null for cnnTx, so the four-argument Delete opens and finishes its own
			// connection through GetConnectionTx.
			Delete(AuthUserID, appSettings, ExternalSectionSubsection, null);
		}

		/// <summary>
		/// Deletes specified <see cref="CEExternalSectionSubsection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsection ExternalSectionSubsection, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// The archive is taken before the row is removed, from the passed-in entity, with
				// "Deleted" as the archive comment. No fresh copy is loaded from the database
				// first.
				if (ExternalSectionSubsection.ShouldArchive())
				{
					CEArchive newArchive = new CEArchive(ExternalSectionSubsection, CLibraryUtils.ForceInt(ExternalSectionSubsection.TransactionID, 0), "Deleted");
					newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
				}
				
				// LogEntity gets no transaction argument, while LogArchives runs on cnnTx. Both
				// use the label "Deleted\\", which in C# is the word Deleted followed by one
				// backslash.
				CLibraryUtils.LogEntity(appSettings, ExternalSectionSubsection, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSectionSubsection, "Deleted\\", true, cnnTx);
				
				// The row is deleted last, so archiving and logging see the entity before it is
				// removed. If this throws, Rollback also undoes the archive save made on cnnTx.
				new CDAExternalSectionSubsection().Delete(AuthUserID, ExternalSectionSubsection, cnnTx);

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
		/// Deletes specified <see cref="CEExternalSectionSubsections" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsections ExternalSectionSubsections)
		{

			// Passes null for cnnTx, so the collection Delete gets its connection from
			// GetConnectionTx.
			Delete(AuthUserID, appSettings, ExternalSectionSubsections, null);
		}

		/// <summary>
		/// Deletes specified <see cref="CEExternalSectionSubsection" />.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="ExternalSectionSubsection"><see cref="CEExternalSectionSubsection" /> object or collection of objects.</param>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEExternalSectionSubsections ExternalSectionSubsections, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// Each item is archived and logged in turn on the same transaction. An empty
				// collection skips the loop but still reaches the bulk Delete and the Commit.
				foreach (CEExternalSectionSubsection ExternalSectionSubsection in ExternalSectionSubsections)
				{
					if (ExternalSectionSubsection.ShouldArchive())
					{
						CEArchive newArchive = new CEArchive(ExternalSectionSubsection, CLibraryUtils.ForceInt(ExternalSectionSubsection.TransactionID, 0), "Deleted");
						newArchive = new CSArchive().Save(AuthUserID, newArchive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, ExternalSectionSubsection, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ExternalSectionSubsection, "Deleted\\", true, cnnTx);
				}
				
				// A single data-access call deletes the whole collection after every item is
				// archived and logged. An exception at any earlier item rolls back every archive
				// already saved on cnnTx.
				new CDAExternalSectionSubsection().Delete(AuthUserID, ExternalSectionSubsections, cnnTx);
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
		/// Gets single <see cref="CEExternalSectionSubsection" /> by primary key.
		/// </summary>
		/// <param name="AuthUserID">User ID.<param>
		/// <param name="Section_ID">Section ID.</param>
		/// <param name="Subsection_ID">Subsection ID.</param>
		public virtual CEExternalSectionSubsection GetByPrimaryKey(int AuthUserID, int Section_ID, int Subsection_ID)
		{
			// The key has two parts, Section_ID and Subsection_ID, and both are passed straight to
			// the data layer.
			return new CDAExternalSectionSubsection().GetByPrimaryKey(AuthUserID, Section_ID, Subsection_ID);
		}

		/// <summary>
		/// Gets single <see cref="CEExternalSectionSubsection" /> by primary key.
		/// </summary>
		/// <param name="Section_ID">Section ID.</param>
		/// <param name="Subsection_ID">Subsection ID.</param>
		/// <returns>Requested <see cref="CEExternalSectionSubsection" /> entity.</returns>
		public virtual CEExternalSectionSubsection GetByPrimaryKey(int AuthUserID, int Section_ID, int Subsection_ID, bool Deep_Load)
		{
			return new CDAExternalSectionSubsection().GetByPrimaryKey(AuthUserID, Section_ID, Subsection_ID);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSectionSubsection" /> entities by Section_ID.
		/// </summary>
		public virtual CEExternalSectionSubsections GetByForeignKey(int AuthUserID, int Section_ID, int Subsection_ID, Nullable<int> SubsectionType_ID, int PresentationVersionID)
		{
			// Fills in the defaults this class uses for foreign-key reads: sort column NONE,
			// ascending, and 0 for both page size and page number.
			return new CDAExternalSectionSubsection().GetByForeignKey(AuthUserID, Section_ID, Subsection_ID, SubsectionType_ID, PresentationVersionID, enColExternalSectionSubsection.NONE, true, 0, 0);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSectionSubsection" /> entities by Section_ID.
		/// </summary>
		public virtual CEExternalSectionSubsections GetByForeignKey(int AuthUserID, int Section_ID, int Subsection_ID, Nullable<int> SubsectionType_ID, int PresentationVersionID, 
			Base.Business.Entities.enColExternalSectionSubsection SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// Arguments pass through in the same order as received, with SortColumn and
			// SortAscending before PageSize and PageNum.
			return new CDAExternalSectionSubsection().GetByForeignKey(AuthUserID, Section_ID, Subsection_ID, SubsectionType_ID, PresentationVersionID, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEExternalSectionSubsections GetSearchByForeignKey(int AuthUserID, int Section_ID, int Subsection_ID, Nullable<int> SubsectionType_ID, int PresentationVersionID, string Keyword, 
			int PageSize, int PageNum, Base.Business.Entities.enColExternalSectionSubsection SortColumn, bool SortAscending)
		{
			// This order differs from GetByForeignKey. Here PageSize and PageNum come before
			// SortColumn and SortAscending, so callers switching between the two methods must
			// reorder their arguments.
			return new CDAExternalSectionSubsection().GetSearchByForeignKey(AuthUserID, Section_ID, Subsection_ID, SubsectionType_ID, PresentationVersionID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		/// <summary>
		/// Gets all <see cref="CEExternalSectionSubsection" /> entities.
		/// </summary>
		/// <returns>Collection of all <see cref="CEExternalSectionSubsection" /> entities.</returns>
		public virtual CEExternalSectionSubsections GetAll(int AuthUserID)
		{
			// Forwards AuthUserID only, with no filter, sort or paging arguments.
			return new CDAExternalSectionSubsection().GetAll(AuthUserID);
		}

		public virtual CEExternalSectionSubsections GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			// Keyword, PageSize and PageNum reach the data layer unchanged.
			return new CDAExternalSectionSubsection().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual CEExternalSectionSubsections GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// TopNum is forwarded as given, with no range check in this layer.
			return new CDAExternalSectionSubsection().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		public virtual CValidationResult Validate(int AuthUserID, CEExternalSectionSubsection ExternalSectionSubsection)
		{
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// The action methods skip the transaction, archive and logging steps used by Save and
		/// Delete. They return whatever the data layer gives back.
		/// </summary>
		public virtual CEExternalSectionSubsection PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalSectionSubsection().PerformActionSingle(AuthUserID, action);
		}

		public virtual CEExternalSectionSubsections PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAExternalSectionSubsection().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as the connection. The overloads below let a caller run the action on
			// its own CConnectionTx, which this class never commits, rolls back or closes.
			return new CDAExternalSectionSubsection().PerformActionSingleCustom(AuthUserID, action, null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Like the single custom action, this passes null as the connection and returns the
			// data layer's CEntityArrayReturn unchanged.
			return new CDAExternalSectionSubsection().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx goes through as is, without GetConnectionTx, so the caller stays
			// responsible for committing and closing it.
			return new CDAExternalSectionSubsection().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Same as above for the multiple-result action: the given cnnTx is forwarded and left
			// open for the caller.
			return new CDAExternalSectionSubsection().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
	}
}
