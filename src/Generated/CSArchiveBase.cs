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
///	Archive_CE object in the database.
/// </summary>
namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Service layer for Archive records. Unlike the ModelScenarioPropertyDetail service, its saves
	/// and deletes write no archive rows or logs of their own.
	/// </summary>
	public class CSArchiveBase
	{
		#region Save Methods
		/// <summary>
		///    Saves a Archive object to the database.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive">Archive entity object.</param>
		/// <returns>Business Entity object of type CEArchive.</returns>
		public virtual CEArchive Save(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment)
		{
            // no connection object passed in, so default to standard save
            return Save(AuthUserID, appSettings, Archive, saveComment, null);
        }

        /// <summary>
        /// The deepSave flag is passed through to the transactional overload with no connection
        /// supplied.
        /// </summary>
        public virtual CEArchive Save(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment, bool deepSave)
		{
            // no connection object passed in, so default to standard save
            return Save(AuthUserID, appSettings, Archive, saveComment, null, deepSave);
        }

        /// <summary>
        /// Uses the supplied connection and passes deepSave as false.
        /// </summary>
        public virtual CEArchive Save(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, Archive, saveComment, cnnTx, false);
		}
		
		/// <summary>
		///    Saves a Archive object to the database within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive">Archive object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this save should occur.</param>
        /// <returns>Business Entity object of type CEArchive.</returns>
        public virtual CEArchive Save(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
            // The instance returned here is committed and then closed by this method, even when
            // the caller passed its own cnnTx. Callers that archive inside a wider transaction
            // pass that transaction in here.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			// The only step is the data-layer save, so the commit follows directly after it.
			try
			{
                // saveComment is not forwarded to the data layer here. Any comment needs to be on
                // the Archive entity already.
                CEArchive ceResult = new CDAArchive().Save(
			        AuthUserID, Archive, cnnTx);

                // A commit here is issued on whatever cnnTx was passed in, including one shared
                // with an outer save or delete.
                cnnTx.Commit();

                return ceResult;
			}
            catch (Exception err)
            {
                // The rollback runs on the passed cnnTx as well, which is the same transaction an
                // outer caller may be using.
                cnnTx.Rollback();
                // The error is rethrown so the outer save or delete also reaches its own rollback.
                throw err;
            }
            finally
            {
                // The connection is closed on every path, including when it was supplied by the
                // caller.
                cnnTx.Close();
            }
		}
		#endregion

		#region Delete Methods
		/// <summary>
		///    Performs a Delete via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive">Archive entity object.</param>
		public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive)
		{
			// Passes null so the transactional overload supplies and owns its own connection.
			Delete(AuthUserID, appSettings, Archive, null);
		}
		
		/// <summary>
		///    Performs a Delete within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive">Archive object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this delete should occur.</param>
        public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEArchive Archive, CConnectionTx cnnTx)
		{
            // The instance returned here is committed or rolled back and then closed by this
            // method.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// Archive rows are deleted directly. No further archive entry or log is written
				// for them.
				new CDAArchive().Delete(
			        AuthUserID, Archive, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception err)
            {
                cnnTx.Rollback();
                throw err;
            }
            finally
            {
                cnnTx.Close();
            }
		}

		/// <summary>
		///    Performs a Delete via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archives">Archives entity object.</param>
		public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEArchives Archives)
		{
			// Passes null so the transactional overload supplies and owns its own connection.
			Delete(AuthUserID, appSettings, Archives, null);
		}

		/// <summary>
		///    Performs a Delete within the context of an already-created connection & transaction object.
		/// 	This allows you to nest multiple SQL operations within the same transaction.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archives">Archives entity object.</param>
        /// <param name="cnnTx">Existing instance of a ConnectionTx object through which this delete should occur.</param>
        public virtual void Delete(
			int AuthUserID, CEAppSettings appSettings, CEArchives Archives, CConnectionTx cnnTx)
		{
            // One transaction covers the whole collection, so the bulk delete either fully commits
            // or fully rolls back.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				// One data-layer call deletes the whole collection. An empty collection still
				// reaches the commit.
				new CDAArchive().Delete(
			        AuthUserID, Archives, cnnTx);

                cnnTx.Commit();
            }
            catch (Exception err)
            {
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
		///    Gets a single CEArchive object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive_ID">Archive_ID</param>		/// <returns>Business Entity object of type CEArchive.</returns>
		public virtual CEArchive GetByPrimaryKey(
			int AuthUserID, long Archive_ID)
		{
			// Archive_ID is a long, unlike the int keys used for the detail records.
			return new CDAArchive().GetByPrimaryKey(
				AuthUserID, Archive_ID);
		}

		/// <summary>
		///    Gets a single CEArchive object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive_ID">Archive_ID</param>		/// <param name="Deep_Load">Deep Load: if a foreign key is encountered, then load it</param>
		/// <returns>Business Entity object of type CEArchive.</returns>
		public virtual CEArchive GetByPrimaryKey(
			int AuthUserID, long Archive_ID, bool Deep_Load)
		{
			// Sends the same key to the data layer as the overload above.
			return new CDAArchive().GetByPrimaryKey(
				AuthUserID, Archive_ID);
		}
		#endregion
		
		#region Get By ForeignKey Methods
		/// <summary>
		///    Gets a CEArchives collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <returns>Business Entity of type CEArchives.</returns>
		public virtual CEArchives GetByForeignKey(
			int AuthUserID)
		{
			// The defaults sent to the data layer are sort column enColArchive.All, ascending
			// true, PageSize 0 and PageNum 0. Apart from the user, there are no foreign-key
			// filters.
			return new CDAArchive().GetByForeignKey(
				AuthUserID, enColArchive.All, true, 0, 0);
		}
				
		/// <summary>
		///    Gets a CEArchives collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="SortColumn">column to sort by</param>
		/// <param name="SortAscending">perform ascending sort?</param>
		/// <param name="PageSize">size of the page</param>
		/// <param name="PageNum">page number</param>
		/// <returns>Business Entity of type CEArchives.</returns>
		public virtual CEArchives GetByForeignKey(
			int AuthUserID,
			Base.Business.Entities.enColArchive SortColumn, bool SortAscending,
			int PageSize, int PageNum) 
		{
			// The arguments are passed through unchanged, with sorting before paging.
			return new CDAArchive().GetByForeignKey(
				AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}
		#endregion

		#region Get Search By Foreign Key Methods
		/// <summary>
		///    Gets a CEArchives collection via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Keyword">keyword to search by</param>
		/// <param name="PageSize">size of the page</param>
		/// <param name="PageNum">page number</param>
		/// <param name="SortColumn">column to sort by</param>
		/// <param name="SortAscending">perform ascending sort?</param>
		/// <returns>Business Entity of type CEArchives.</returns>
		public virtual CEArchives GetSearchByForeignKey(
			int AuthUserID, string Keyword, int PageSize, int PageNum,
			Base.Business.Entities.enColArchive SortColumn, bool SortAscending) 
		{
			// Paging comes before sorting in this call, which is the reverse of GetByForeignKey.
			return new CDAArchive().GetSearchByForeignKey(
				AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		#endregion
		
		#region Get All Methods
		/// <summary>
		///    Gets all values for a CEArchive entity via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <returns>
		///    A collection business entity object of type CEArchives.
		/// </returns>
		public virtual CEArchives GetAll(
			int AuthUserID)
		{
			// No filter or paging is applied at this layer.
			return new CDAArchive().GetAll(
				AuthUserID);
		}

		/// <summary>
		///    Searches values for a CEArchive entity via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <returns>
		///    A collection business entity object of type CEArchives.
		/// </returns>
		public virtual CEArchives GetSearch(
			int AuthUserID, String Keyword, int PageSize, int PageNum)
		{
			// Keyword, PageSize and PageNum are passed straight through with no checks at this
			// layer.
			return new CDAArchive().GetSearch(
				AuthUserID, Keyword, PageSize, PageNum);
		}
		
		/// <summary>
		/// TopNum is passed through to cap the number of results. No paging arguments are used.
		/// </summary>
		public virtual CEArchives GetSearchTop(int AuthUserID, String Keyword, int TopNum)
		{
			return new CDAArchive().GetSearchTop(
				AuthUserID, Keyword, TopNum);
		}
		#endregion

		#region Validation Methods
		/// <summary>
		///    Validates a Archive object.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="Archive">Archive entity object.</param>
		/// <returns>Validation result object.</returns>
		public virtual CValidationResult Validate(
			int AuthUserID, CEArchive Archive)
		{
			// This returns a new CValidationResult with nothing added to it, and Save does not
			// call it.
			return new CValidationResult();
		}
		#endregion

		#region Perform Action Single Methods
		/// <summary>
		///    Performs an action to get a single CEArchive object via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="action">Archive service action</param>
		/// <returns>Business Entity object of type CEArchive.</returns>
		public virtual CEArchive PerformActionSingle(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// This call has no cnnTx, so it runs outside any caller's transaction. appSettings is
			// not forwarded.
			return new CDAArchive().PerformActionSingle(AuthUserID, action);
		}
		#endregion

		#region Perform Action Custom Methods
		/// <summary>
		///    Performs an action to get a collection of Archive objects via the Data Access Layer.
		/// </summary>
		/// <param name="AuthUserID">ID of the user.</param>
		/// <param name="appSettings">app settings</param>
		/// <param name="action">Archive service action</param>
		/// <returns>Business Entity object of type CEArchives.</returns>
		public virtual CEArchives PerformActionMultiple(
		int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// This call has no cnnTx and does not forward appSettings.
			return new CDAArchive().PerformActionMultiple(AuthUserID, action);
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
			return new CDAArchive().PerformActionSingleCustom(AuthUserID, action, null);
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
			return new CDAArchive().PerformActionMultipleCustom(AuthUserID, action, null);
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
			// Forwards the caller's cnnTx without committing or closing it.
			return new CDAArchive().PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
			// Forwards the caller's cnnTx without committing or closing it.
			return new CDAArchive().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		#endregion

	}
}
