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
	/// Summary description for CSKeyOpinionLeaderCommentBase.
	/// </summary>
	public class CSKeyOpinionLeaderCommentBase
	{

		/// <summary>
		/// Saves the specified <c>CEKeyOpinionLeaderComment</c> object into the database. If the current KeyOpinionLeaderComment Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Does not perform cascading update operations.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <returns>Returns the updated <c>CEKeyOpinionLeaderComment</c>.</returns>

		public virtual CEKeyOpinionLeaderComment Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment, string saveComment)
		{
			return this.Save(AuthUserID, appSettings, KeyOpinionLeaderComment, saveComment, null, false); 
		}


		/// <summary>
		/// Saves the specified <c>CEKeyOpinionLeaderComment</c> object into the database. If the current KeyOpinionLeaderComment Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="deepSave">an <c>System.Boolean</c>.</param>
		/// <returns>Returns the updated <c>CEKeyOpinionLeaderComment</c>.</returns>

		public virtual CEKeyOpinionLeaderComment Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment, string saveComment, bool deepSave)
		{
			return this.Save(AuthUserID, appSettings, KeyOpinionLeaderComment, saveComment, null, deepSave); 
		}


		/// <summary>
		/// Saves the specified <c>CEKeyOpinionLeaderComment</c> object into the database. If the current KeyOpinionLeaderComment Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>
		/// <returns>Returns the updated <c>CEKeyOpinionLeaderComment</c>.</returns>

		public virtual CEKeyOpinionLeaderComment Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment, string saveComment, CConnectionTx cnnTx) 
		{
			return this.Save(AuthUserID, appSettings, KeyOpinionLeaderComment, saveComment, cnnTx, false); 
		}


		/// <summary>
		/// Saves the specified <c>CEKeyOpinionLeaderComment</c> object into the database. If the current KeyOpinionLeaderComment Value is empty, it inserts 
		/// a new value to the table. Otherwise, it updates the current row based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>
		/// <param name="saveComment">an <c>System.String</c>.</param>		
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>
		/// <param name="deepSave">an <c>System.Boolean</c>.</param>
		/// <returns>Returns the updated <c>CEKeyOpinionLeaderComment</c>.</returns>

		public virtual CEKeyOpinionLeaderComment Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment, string saveComment, CConnectionTx cnnTx, bool deepSave) 
		{
			// The data save, archive save, commit and rollback all share this one transaction, so
			// the comment row and its archive row are written or undone together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{
				// From here the entity returned by the data layer is used, so archiving sees
				// values set by the save, such as a TransactionID. deepSave is accepted and never
				// read.
				CEKeyOpinionLeaderComment newKeyOpinionLeaderComment = (CEKeyOpinionLeaderComment) new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().Save(AuthUserID, KeyOpinionLeaderComment, cnnTx); 
				// Archiving sits after the save and before the commit; moved after Commit, a
				// failed archive would leave a committed comment with no archive row.
				if (newKeyOpinionLeaderComment.ShouldArchive())
				{
					CEArchive eArchive = new CEArchive(newKeyOpinionLeaderComment, CLibraryUtils.ForceInt(newKeyOpinionLeaderComment.TransactionID), saveComment); 
					eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
				} 				
				// Commit runs even for a caller-supplied cnnTx, so this save cannot be kept open
				// inside a larger caller transaction.
				cnnTx.Commit(); 
				return newKeyOpinionLeaderComment; 
			}
			catch(Exception e)
			{
				cnnTx.Rollback(); 
				// Rethrowing with "throw e" replaces the original stack trace with this line.
				throw e; 
			}
			finally
			{
				// Close runs on every path, including a cnnTx the caller passed in, so that object
				// is finished once this returns.
				cnnTx.Close(); 
			}
		}


		/// <summary>
		/// Deletes the specified <c>CEKeyOpinionLeaderComment</c> object from the database. Deletes the entry from the database based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment)
		{
			this.Delete(AuthUserID, appSettings, KeyOpinionLeaderComment, null); 
		}


		/// <summary>
		/// Deletes the specified <c>CEKeyOpinionLeaderComment</c> object from the database. Deletes the entry from the database based on the PRIMARY KEY values.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComment KeyOpinionLeaderComment, CConnectionTx cnnTx) 
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{	
				// The archive copy is built from the passed entity before its row is removed. A
				// null entity throws here and is rolled back.
				if (KeyOpinionLeaderComment.ShouldArchive())
				{
					CEArchive eArchive = new CEArchive(KeyOpinionLeaderComment, CLibraryUtils.ForceInt(KeyOpinionLeaderComment.TransactionID), "Deleted"); 
					eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
				} 
				// LogEntity has no transaction argument, so its output stays even if the delete is
				// rolled back afterwards.
				CLibraryUtils.LogEntity(appSettings, KeyOpinionLeaderComment, "Deleted\\"); 
				new CSArchive().LogArchives(AuthUserID, appSettings, KeyOpinionLeaderComment, "Deleted\\", true, cnnTx); 
				// The row is deleted last, so an earlier failure in archiving or logging leaves it
				// in place after rollback.
				new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().Delete(AuthUserID, KeyOpinionLeaderComment, cnnTx); 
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
		/// Deletes the specified <c>CEKeyOpinionLeaderComments</c> object from the database. Deletes the entry from the database 
		/// based on the PRIMARY KEY values. Does not cascade restricted delete operations.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComments">an <c>CEKeyOpinionLeaderComments</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComments KeyOpinionLeaderComments)
		{
			this.Delete(AuthUserID, appSettings, KeyOpinionLeaderComments, null); 
		}


		/// <summary>
		/// Deletes the specified <c>CEKeyOpinionLeaderComments</c> object from the database. Deletes the entry from the database 
		/// based on the PRIMARY KEY values. Leaves open the connection.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="KeyOpinionLeaderComments">an <c>CEKeyOpinionLeaderComments</c>.</param>
		/// <param name="cnnTx">an <c>CConnectionTx</c>.</param>

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeaderComments KeyOpinionLeaderComments, CConnectionTx cnnTx)		
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx); 
			try
			{				
				// All comments are archived and logged before one bulk delete; an empty list skips
				// the loop and still commits.
				foreach (CEKeyOpinionLeaderComment eKeyOpinionLeaderComment in KeyOpinionLeaderComments)
				{
					if (eKeyOpinionLeaderComment.ShouldArchive())
					{
						CEArchive eArchive = new CEArchive(eKeyOpinionLeaderComment, CLibraryUtils.ForceInt(eKeyOpinionLeaderComment.TransactionID), "Deleted"); 
						eArchive = (CEArchive) new CSArchive().Save(AuthUserID, eArchive, "", cnnTx); 
					} 
					CLibraryUtils.LogEntity(appSettings, eKeyOpinionLeaderComment, "Deleted\\"); 
					new CSArchive().LogArchives(AuthUserID, appSettings, eKeyOpinionLeaderComment, "Deleted\\", true, cnnTx); 
				}
				// One call deletes the whole list inside this transaction, so one failure rolls
				// back the entire batch with its archive rows.
				new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().Delete(AuthUserID, KeyOpinionLeaderComments, cnnTx); 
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
		/// Returns an <c>CEKeyOpinionLeaderComment</c> object that represents an entry in the table through its PRIMARY KEY. Does not load shallow or deep copies 
		/// of data associated with foreign key relationships.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Comment_ID">an <c>System.Int32</c>.</param>
		/// <returns> Returns an <c>CEKeyOpinionLeaderComment</c> object, that is mapped to a particular record in the database. </returns>

		public virtual CEKeyOpinionLeaderComment GetByPrimaryKey(int AuthUserID, int Comment_ID) 
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetByPrimaryKey(AuthUserID, Comment_ID); 
		}


		/// <summary>
		/// Returns an <c>CEKeyOpinionLeaderComment</c> object that represents an entry in the table through 
		/// its PRIMARY KEY. Does not load data associated with foreign key relationships.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Comment_ID">an <c>System.Int32</c>.</param>
		/// <param name="Deep_Load">Not used.</param>
		/// <returns> Returns an <c>CEKeyOpinionLeaderComment</c> object, that is mapped to a particular record in the database. </returns>

		public virtual CEKeyOpinionLeaderComment GetByPrimaryKey(int AuthUserID, int Comment_ID, bool Deep_Load) 
		{
			// Deep_Load is never read; the result matches the two-argument overload.
			CEKeyOpinionLeaderComment eKeyOpinionLeaderComment = new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetByPrimaryKey(AuthUserID, Comment_ID); 
			return eKeyOpinionLeaderComment; 
		}


		/// <summary>
		/// Returns a list of <c>CEKeyOpinionLeaderComments</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="User_ID">an <c>System.Int32</c>.</param>
		/// <returns>Returns an <c>CEKeyOpinionLeaderComments</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CEKeyOpinionLeaderComments GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int User_ID)
		{
			// Sort None, ascending, page size 0 and page 0 are the defaults for the unpaged
			// lookup; their meaning is set by the data layer.
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, User_ID, enColKeyOpinionLeaderComment.None, true, 0, 0);
		}


		/// <summary>
		/// Returns a list of <c>CEKeyOpinionLeaderComments</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="User_ID">an <c>System.Int32</c>.</param>
		/// <param name="SortColumn">The <c>KeyOpinionLeaderComment</c> field to sort the results on.</param>
		/// <param name="SortAscending">Whether to sort the results in ascending order.</param>
		/// <param name="PageSize">The size of the page that is required to be returned.</param>
		/// <param name="PageNum">The page number to retrieve the results from based on the page size.</param>
		/// <returns>Returns an <c>CEKeyOpinionLeaderComments</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CEKeyOpinionLeaderComments GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int User_ID, enColKeyOpinionLeaderComment SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, User_ID, SortColumn, SortAscending, PageSize, PageNum); 
		}


		/// <summary>
		/// Returns a list of <c>CEKeyOpinionLeaderComments</c> through a its FOREIGN KEY values to the sub-level entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeader_ID">an <c>System.Int32</c>.</param>
		/// <param name="User_ID">an <c>System.Int32</c>.</param>
		/// <param name="Keyword">A keyword used as a filter.</param>
		/// <param name="SortColumn">The <c>KeyOpinionLeaderComment</c> field to sort the results on.</param>
		/// <param name="SortAscending">Whether to sort the results in ascending order.</param>
		/// <param name="PageSize">The size of the page that is required to be returned.</param>
		/// <param name="PageNum">The page number to retrieve the results from based on the page size.</param>
		/// <returns>Returns an <c>CEKeyOpinionLeaderComments</c> with all related child records that has been mapped according to the specified query conditions.</returns>

		public virtual CEKeyOpinionLeaderComments GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int User_ID, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderComment SortColumn, bool SortAscending)
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetSearchByForeignKey(AuthUserID, KeyOpinionLeader_ID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending); 
		}


		/// <summary>
		/// Returns all <c>CEKeyOpinionLeaderComment</c> objects that have been mapped from the database.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <returns> Returns a <c>CEKeyOpinionLeaderComment</c> of objects that has been mapped to particular records in the database.</returns>

		public virtual CEKeyOpinionLeaderComments GetAll(int AuthUserID)
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetAll(AuthUserID); 
		}


		/// <summary>
		/// Returns a list of <c>CEKeyOpinionLeaderComments</c> through a keyword search.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Keyword">an <c>System.String</c>.</param>
		/// <param name="PageSize">an <c>System.Int32</c>.</param>
		/// <param name="PageNum">an <c>System.Int32</c>.</param>
		/// <returns>Returns an <c>CEKeyOpinionLeaderComments</c> with  child records that has been mapped according to the specified query conditions.</returns>

		public virtual CEKeyOpinionLeaderComments GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetSearch(AuthUserID, Keyword, PageSize, PageNum); 
		}


		/// <summary>
		/// Returns a list of <c>CEKeyOpinionLeaderComments</c> through a keyword search.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="Keyword">an <c>System.String</c>.</param>
		/// <param name="TopNum">an <c>System.Int32</c>.</param>
		/// <returns>Returns an <c>CEKeyOpinionLeaderComments</c> with  child records that has been mapped according to the specified query conditions.</returns>

		public virtual CEKeyOpinionLeaderComments GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().GetSearchTop(AuthUserID, Keyword, TopNum); 
		}


		/// <summary>
		/// Validates the <c>CEKeyOpinionLeaderComment</c> that will be passed to the method before future processing takes place.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="KeyOpinionLeaderComment">an <c>CEKeyOpinionLeaderComment</c>.</param>

		public virtual CValidationResult Validate(int AuthUserID, CEKeyOpinionLeaderComment KeyOpinionLeaderComment)
		{
			// Always returns an empty result; no rule is checked and Save does not call this.
			return new CValidationResult(); 
		}


		/// <summary>
		/// Executes an action specified by the passed action statement for a single <c>CEKeyOpinionLeaderComment</c> entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CEKeyOpinionLeaderComment PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionSingle(AuthUserID, action); 
		}



		/// <summary>
		/// Executes an action specified by the passed action statement for a <c>CEKeyOpinionLeaderComments</c> entity.
		/// </summary>
		/// <param name="AuthUserID">an <c>System.Int32</c>.</param>
		/// <param name="appSettings">an <c>CEAppSettings</c>.</param>
		/// <param name="action">an <c>IServiceAction</c>.</param>

		public virtual CEKeyOpinionLeaderComments PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action) 
		{
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionMultiple(AuthUserID, action); 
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
			// Null is passed as the transaction, leaving the connection choice to the data layer.
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionSingleCustom(AuthUserID, action, null); 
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
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionMultipleCustom(AuthUserID, action, null); 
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
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionSingleCustom(AuthUserID, action, cnnTx); 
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
			return new Base.Data.DataAccess.CDAKeyOpinionLeaderComment().PerformActionMultipleCustom(AuthUserID, action, cnnTx); 
		}


	}
}
