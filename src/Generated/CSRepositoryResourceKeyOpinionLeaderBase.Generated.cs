using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Welravia.Web.Utils; 
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Business.Service.Generated; 

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// Summary description for CSRepositoryResourceKeyOpinionLeaderBase.
	/// </summary>
	public class CSRepositoryResourceKeyOpinionLeaderBase
	{

		/// <summary>
		/// Saves the specified <c>CERepositoryResourceKeyOpinionLeader</c> object into the database. If the current RepositoryResourceKeyOpinionLeader Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Does not perform cascading update operations.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <returns>Returns the updated <c>CERepositoryResourceKeyOpinionLeader</c>.</returns>

		public virtual CERepositoryResourceKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader, string saveComment)
		{
			return this.Save(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeader, saveComment, null, false); 
		}


		/// <summary>
		/// Saves the specified <c>CERepositoryResourceKeyOpinionLeader</c> object into the database. If the current RepositoryResourceKeyOpinionLeader Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="deepSave">an <c>System.Boolean</c>.</param>
		/// <returns>Returns the updated <c>CERepositoryResourceKeyOpinionLeader</c>.</returns>

		public virtual CERepositoryResourceKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader, string saveComment, bool deepSave)
		{
			return this.Save(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeader, saveComment, null, deepSave); 
		}


		/// <summary>
		/// Saves the specified <c>CERepositoryResourceKeyOpinionLeader</c> object into the database. If the current RepositoryResourceKeyOpinionLeader Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>
		/// <returns>Returns the updated <c>CERepositoryResourceKeyOpinionLeader</c>.</returns>

		public virtual CERepositoryResourceKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader, string saveComment, CConnectionTx cnnTx) 
		{
			return this.Save(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeader, saveComment, cnnTx, false); 
		}


		/// <summary>
		/// Saves the specified <c>CERepositoryResourceKeyOpinionLeader</c> object into the database. If the current RepositoryResourceKeyOpinionLeader Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>
		/// <param name="deepSave">an <c>System.Boolean</c>.</param>
		/// <returns>Returns the updated <c>CERepositoryResourceKeyOpinionLeader</c>.</returns>

		public virtual CERepositoryResourceKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader, string saveComment, CConnectionTx cnnTx, bool deepSave) 
		{
			// The same transaction object carries the data save, the archive save, the commit and
			// the rollback, so the archive row and the entity row are written or undone together.
			// Whether a null argument yields a fresh connection is decided inside GetConnectionTx,
			// not here.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{
				// The returned entity, not the argument, is used from here on, so archiving sees
				// the values the data layer produced, such as a TransactionID set on insert. The
				// deepSave flag is accepted but never read in this method.
				CERepositoryResourceKeyOpinionLeader newRepositoryResourceKeyOpinionLeader = (CERepositoryResourceKeyOpinionLeader) new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().Save(AuthUserID, RepositoryResourceKeyOpinionLeader, cnnTx); 
				// Archiving happens after the save and before the commit; moving it after Commit
				// would let a failed archive leave a committed change with no archive row.
				if (newRepositoryResourceKeyOpinionLeader.ShouldArchive())
				{
					// TransactionID is passed through ForceInt, so whatever form the entity holds
					// it in reaches the archive as an int. The caller's saveComment is stored with
					// the archive, while the nested archive save gets an empty comment of its own.
					CEArchive eArchive = new CEArchive(newRepositoryResourceKeyOpinionLeader, CLibraryUtils.ForceInt(newRepositoryResourceKeyOpinionLeader.TransactionID), saveComment); 
					eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
				} 				
				// Commit is called here even when the caller passed in its own cnnTx, so a caller
				// cannot hold this save open inside a larger unit of work through this method.
				cnnTx.Commit(); 
				return newRepositoryResourceKeyOpinionLeader; 
			}
			catch(Exception e)
			{
				// Any failure in the save or the archive step undoes both before the exception
				// leaves the method.
				cnnTx.Rollback(); 
				// Rethrowing with "throw e" resets the stack trace to this line; the original
				// failure point in the data layer is not kept in the trace.
				throw e; 
			}
			finally
			{
				// Close runs on success and on failure alike, including for a cnnTx supplied by
				// the caller, so that object must not be reused after this call.
				cnnTx.Close(); 
			}
		}


		/// <summary>
		/// Deletes the specified <c>CERepositoryResourceKeyOpinionLeader</c> object from the database. Deletes the entry from the database based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader)
		{
			this.Delete(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeader, null); 
		}


		/// <summary>
		/// Deletes the specified <c>CERepositoryResourceKeyOpinionLeader</c> object from the database. Deletes the entry from the database based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader, CConnectionTx cnnTx) 
		{
			// As in Save, one transaction spans the archive write, the two log steps and the
			// delete, and it is committed and closed here whether or not the caller supplied it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{	
				// The archive copy is taken from the entity before the row is removed, so the
				// archived values are those the caller passed, not a fresh read from the table. A
				// null entity fails here and is rolled back.
				if (RepositoryResourceKeyOpinionLeader.ShouldArchive())
				{
					// The fixed comment "Deleted" marks every archive row written by this method,
					// in place of a caller-supplied comment.
					CEArchive eArchive = new CEArchive(RepositoryResourceKeyOpinionLeader, CLibraryUtils.ForceInt(RepositoryResourceKeyOpinionLeader.TransactionID), "Deleted"); 
					eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
				} 
				// LogEntity takes no transaction, so its output is not undone by the rollback if
				// the delete fails later.
				CLibraryUtils.LogEntity(appSettings, RepositoryResourceKeyOpinionLeader, "Deleted\\"); 
				// LogArchives runs before the delete, while the row and its archive entries still
				// exist in this transaction.
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeader, "Deleted\\", true, cnnTx); 
				// The row goes last, after archiving and logging, so any earlier failure leaves it
				// in place once rolled back.
				new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().Delete(AuthUserID, RepositoryResourceKeyOpinionLeader, cnnTx); 
				cnnTx.Commit(); 
				return; 
			}
			catch(Exception e)
			{
				cnnTx.Rollback(); 
				throw e; 
			}
			finally
			{
				cnnTx.Close(); 
			}
		}


		/// <summary>
		/// Deletes the specified <c>CERepositoryResourceKeyOpinionLeaders</c> object from the database. Deletes the entry from the database 
		/// based on the PRIMARY KEY values. Does not cascade restricted delete operations.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeaders">an <c>CERepositoryResourceKeyOpinionLeaders</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeaders RepositoryResourceKeyOpinionLeaders)
		{
			this.Delete(AuthUserID, appSettings, RepositoryResourceKeyOpinionLeaders, null); 
		}


		/// <summary>
		/// Deletes the specified <c>CERepositoryResourceKeyOpinionLeaders</c> object from the database. Deletes the entry from the database 
		/// based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeaders">an <c>CERepositoryResourceKeyOpinionLeaders</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResourceKeyOpinionLeaders RepositoryResourceKeyOpinionLeaders, CConnectionTx cnnTx)		
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{				
				// Every entity is archived and logged one by one before any row is deleted; the
				// data layer then removes the whole list in one call. An empty list archives
				// nothing and still reaches the delete and the commit.
				foreach (CERepositoryResourceKeyOpinionLeader eRepositoryResourceKeyOpinionLeader in RepositoryResourceKeyOpinionLeaders)
				{
					// Each item decides on its own whether it is archived, so a list may mix
					// archived and unarchived rows.
					if (eRepositoryResourceKeyOpinionLeader.ShouldArchive())
					{
						CEArchive eArchive = new CEArchive(eRepositoryResourceKeyOpinionLeader, CLibraryUtils.ForceInt(eRepositoryResourceKeyOpinionLeader.TransactionID), "Deleted"); 
						eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
					} 
					CLibraryUtils.LogEntity(appSettings, eRepositoryResourceKeyOpinionLeader, "Deleted\\"); 
					new CSArchive().LogArchives(AuthUserID, appSettings, eRepositoryResourceKeyOpinionLeader, "Deleted\\", true, cnnTx); 
				}
				// The whole list is deleted in a single call inside the same transaction, so a
				// failure on any item rolls back every archive row and every deletion in the
				// batch.
				new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().Delete(AuthUserID, RepositoryResourceKeyOpinionLeaders, cnnTx); 
				cnnTx.Commit(); 
				return; 
			}
			catch(Exception e)
			{
				cnnTx.Rollback(); 
				throw e; 
			}
			finally
			{
				cnnTx.Close(); 
			}
		}


		/// <summary>
		/// Returns an <c>CERepositoryResourceKeyOpinionLeader</c> object that represents an entry in the table through its PRIMARY KEY. Does not load shallow or deep copies 
		/// of data associated with foreign key relationships.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Resource_ID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <returns> Returns an <c>CERepositoryResourceKeyOpinionLeader</c> object, that is mapped to a particular record in the database. </returns>

		public virtual CERepositoryResourceKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID) 
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetByPrimaryKey(AuthUserID, Resource_ID, KeyOpinionLeader_ID); 
		}


		/// <summary>
		/// Returns an <c>CERepositoryResourceKeyOpinionLeader</c> object that represents an entry in the table through 
		/// its PRIMARY KEY. Does not load data associated with foreign key relationships.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Resource_ID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="Deep_Load">Not used.</param>
		/// <returns> Returns an <c>CERepositoryResourceKeyOpinionLeader</c> object, that is mapped to a particular record in the database. </returns>

		public virtual CERepositoryResourceKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, bool Deep_Load) 
		{
			// Deep_Load is never read; this overload returns the same result as the one without
			// it.
			CERepositoryResourceKeyOpinionLeader eRepositoryResourceKeyOpinionLeader = new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetByPrimaryKey(AuthUserID, Resource_ID, KeyOpinionLeader_ID); 
			return eRepositoryResourceKeyOpinionLeader; 
		}


		/// <summary>
		/// Returns a list of <c>CERepositoryResourceKeyOpinionLeaders</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Resource_ID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="DocumentType_ID">an <c>System.Int32</c>.</param>
		/// <param name="CanAdmin">an <c>System.Int32</c>.</param>
		/// <param name="Search">an <c>System.String</c>.</param>
		/// <returns>Returns an <c>CERepositoryResourceKeyOpinionLeaders</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin)
		{
			// Sort column None, ascending, and page size and page number both 0 are passed as the
			// defaults for the unpaged lookup; how 0 is read is left to the data layer.
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetByForeignKey(AuthUserID, Resource_ID, KeyOpinionLeader_ID, DocumentType_ID, Search, CanAdmin, enColRepositoryResourceKeyOpinionLeader.None, true, 0, 0);
		}


		/// <summary>
		/// Returns a list of <c>CERepositoryResourceKeyOpinionLeaders</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Resource_ID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="DocumentType_ID">an <c>System.Int32</c>.</param>
		/// <param name="CanAdmin">an <c>System.Int32</c>.</param>
		/// <param name="Search">an <c>System.String</c>.</param>
		/// <param name="SortColumn">The <c>RepositoryResourceKeyOpinionLeader</c> field to sort the results on.</param>
		/// <param name="SortAscending">Whether to sort the results in ascending order.</param>
		/// <param name="PageSize">The size of the page that is required to be returned.</param>
		/// <param name="PageNum">The page number to retrieve the results from based on the page size.</param>
		/// <returns>Returns an <c>CERepositoryResourceKeyOpinionLeaders</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetByForeignKey(AuthUserID, Resource_ID, KeyOpinionLeader_ID, DocumentType_ID, Search, CanAdmin, SortColumn, SortAscending, PageSize, PageNum); 
		}


		/// <summary>
		/// Returns a list of <c>CERepositoryResourceKeyOpinionLeaders</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Resource_ID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="DocumentType_ID">an <c>System.Int32</c>.</param>
		/// <param name="CanAdmin">an <c>System.Int32</c>.</param>
		/// <param name="Search">an <c>System.String</c>.</param>
		/// <param name="Keyword">A keyword used as a filter.</param>
		/// <param name="SortColumn">The <c>RepositoryResourceKeyOpinionLeader</c> field to sort the results on.</param>
		/// <param name="SortAscending">Whether to sort the results in ascending order.</param>
		/// <param name="PageSize">The size of the page that is required to be returned.</param>
		/// <param name="PageNum">The page number to retrieve the results from based on the page size.</param>
		/// <returns>Returns an <c>CERepositoryResourceKeyOpinionLeaders</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetSearchByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending)
		{
			// Parameters are passed in the data layer's order, which puts paging before sorting,
			// unlike GetByForeignKey.
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetSearchByForeignKey(AuthUserID, Resource_ID, KeyOpinionLeader_ID, DocumentType_ID, Search, CanAdmin, Keyword, PageSize, PageNum, SortColumn, SortAscending); 
		}


		/// <summary>
		/// Returns all <c>CERepositoryResourceKeyOpinionLeader</c> objects that have been mapped from the database.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <returns> Returns a <c>CERepositoryResourceKeyOpinionLeader</c> of objects that has been mapped to particular records in the database.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetAll(int AuthUserID)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetAll(AuthUserID); 
		}


		/// <summary>
		/// Returns a list of <c>CERepositoryResourceKeyOpinionLeaders</c> through a keyword search.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Keyword">an <c>System.String</c>.</param>
		/// <param name="PageSize">an <c>System.Int32</c>.</param>
		/// <param name="PageNum">an <c>System.Int32</c>.</param>
		/// <returns>Returns an <c>CERepositoryResourceKeyOpinionLeaders</c> with  child records that has been mapped according to the specified query conditions.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetSearch(AuthUserID, Keyword, PageSize, PageNum); 
		}


		/// <summary>
		/// Returns a list of <c>CERepositoryResourceKeyOpinionLeaders</c> through a keyword search.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Keyword">an <c>System.String</c>.</param>
		/// <param name="TopNum">an <c>System.Int32</c>.</param>
		/// <returns>Returns an <c>CERepositoryResourceKeyOpinionLeaders</c> with  child records that has been mapped according to the specified query conditions.</returns>

		public virtual CERepositoryResourceKeyOpinionLeaders GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().GetSearchTop(AuthUserID, Keyword, TopNum); 
		}


		/// <summary>
		/// Validates the <c>CERepositoryResourceKeyOpinionLeader</c> that will be passed to the method before future processing takes place.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="RepositoryResourceKeyOpinionLeader">an <c>CERepositoryResourceKeyOpinionLeader</c>.</param>

		public virtual CValidationResult Validate(int AuthUserID, CERepositoryResourceKeyOpinionLeader RepositoryResourceKeyOpinionLeader)
		{
			// No rule is checked: the result is always a new, empty CValidationResult, and Save
			// does not call this method.
			return new CValidationResult(); 
		}


		/// <summary>
		/// Executes an action specified by the passed action statement for a single <c>CERepositoryResourceKeyOpinionLeader</c> entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CERepositoryResourceKeyOpinionLeader PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionSingle(AuthUserID, action); 
		}



		/// <summary>
		/// Executes an action specified by the passed action statement for a <c>CERepositoryResourceKeyOpinionLeaders</c> entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CERepositoryResourceKeyOpinionLeaders PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionMultiple(AuthUserID, action); 
		}



		/// <summary>
		/// Executes a custom action specified by the passed action statement for a single <c>CEntityBase</c> instance. 
		/// The service is based on a service statement defined in the configuration file.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			// A null transaction is handed on, so the data layer chooses the connection for this
			// custom action.
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionSingleCustom(AuthUserID, action, null); 
		}



		/// <summary>
		/// Executes a custom action specified by the passed action statement for a <c>CEntityBase</c> class. 
		/// The service is based on a service statement defined in the configuration file.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionMultipleCustom(AuthUserID, action, null); 
		}



		/// <summary>
		/// Executes a custom action specified by the passed action statement for a single <c>CEntityBase</c> instance. 
		/// The service is based on a service statement defined in the configuration file.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionSingleCustom(AuthUserID, action, cnnTx); 
		}



		/// <summary>
		/// Executes a custom action specified by the passed action statement for a <c>CEntityBase</c> class. 
		/// The service is based on a service statement defined in the configuration file.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new Base.Data.DataAccess.CDARepositoryResourceKeyOpinionLeader().PerformActionMultipleCustom(AuthUserID, action, cnnTx); 
		}


	}
}
