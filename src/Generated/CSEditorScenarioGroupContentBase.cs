/*
 * Service layer for one editor scenario group content record, keyed by Classification_ID and
 * ScenarioGroup_ID, that wraps calls to CDAEditorScenarioGroupContent with archiving and delete
 * logging. Every write follows one pattern: resolve a CConnectionTx through GetConnectionTx, do
 * the data-layer work and any CSArchive writes on that same transaction, then commit. On any
 * exception it rolls back and rethrows, and it closes the transaction in every case. The short
 * overloads fill in a null transaction and false for deepSave and forward to the full overload.
 * Reads and the PerformAction methods pass straight through to a new data-access object on each
 * call, with no transaction handling here.
 */
using System;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Data.DataAccess;


namespace Base.Business.Service.Generated
{
	/// <summary>
	/// All members are virtual and the class holds no fields, so each call builds its own
	/// CDAEditorScenarioGroupContent and CSArchive objects and shares no state with other calls.
	/// </summary>
	public class CSEditorScenarioGroupContentBase
	{
		
		//-------------------------------- Save()      --------------------

		public virtual CEEditorScenarioGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, string saveComment)
		{
			// Passes null for the transaction, so the full overload leaves it to GetConnectionTx
			// to supply one, and false for deepSave.
			return Save(AuthUserID, appSettings, EditorScenarioGroupContent, saveComment, null, false);
		}
		
		public virtual CEEditorScenarioGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorScenarioGroupContent, saveComment, null, deepSave);
		}
		
		public virtual CEEditorScenarioGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorScenarioGroupContent, saveComment, cnnTx, false);
		}
		
		public virtual CEEditorScenarioGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The value GetConnectionTx returns is the one this method commits, rolls back and
			// closes below, so if it hands back a cnnTx the caller passed in, that transaction is
			// ended here as well.
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				
				// The archive check below reads the entity returned by the data layer rather than
				// the argument, so the archive reflects the record as the save returned it.
				CEEditorScenarioGroupContent EditorScenarioGroupContent1 = new CDAEditorScenarioGroupContent().Save(AuthUserID, EditorScenarioGroupContent, cnnTx);
				
								
				if(EditorScenarioGroupContent1.ShouldArchive())
				{
					// The archive entry holds the saved entity, its TransactionID passed through
					// ForceInt(0), and the caller's saveComment; CSArchive.Save gets an empty
					// string and the same cnnTx, so the archive row commits or rolls back together
					// with the save.
					CEArchive archive = new CEArchive(EditorScenarioGroupContent1,EditorScenarioGroupContent1.TransactionID.ForceInt(0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
				}
				
				
				// Reached only when both the save and the optional archive write succeeded; an
				// exception in either skips the commit and lands in the catch.
				cnnTx.Commit();

				return EditorScenarioGroupContent1;
			} 
			catch (Exception ex) 
			{
				// Undoes the save and any archive row written on this transaction before the
				// exception goes back to the caller.
				cnnTx.Rollback();
				throw ex; 
			} 
			finally 
			{
				// Runs after commit or rollback alike, so the transaction is closed whether the
				// method returns or throws.
				cnnTx.Close();
			}
			
		}
		

		//-------------------------------- Delete()    --------------------
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent)
		{
			Delete(AuthUserID, appSettings, EditorScenarioGroupContent, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, CConnectionTx cnnTx)
		{
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				
				// Archiving and logging run before the row is removed and share cnnTx, so if the
				// data-layer delete fails the archive row is rolled back with it; the archive
				// comment here is always "Deleted".
				if(EditorScenarioGroupContent.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorScenarioGroupContent, EditorScenarioGroupContent.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
					
				}
				
				// LogEntity gets appSettings but no cnnTx, unlike LogArchives on the next line,
				// which shares the transaction and gets true as its fifth argument.
				CLibraryUtils.LogEntity(appSettings, EditorScenarioGroupContent, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroupContent, @"Deleted\",true, cnnTx);

				// The data-layer delete comes last, after the archive and logs, on the same
				// transaction.
				new CDAEditorScenarioGroupContent().Delete(AuthUserID, EditorScenarioGroupContent, cnnTx);				
				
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
		

		//-------------------------------- Delete()    --------------------

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContents EditorScenarioGroupContents)
		{
			Delete(AuthUserID, appSettings, EditorScenarioGroupContents, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContents EditorScenarioGroupContents, CConnectionTx cnnTx)
		{
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

			try 
			{
				
				// Each item is archived when its own ShouldArchive allows it, then logged; an
				// empty collection skips the loop yet still reaches the data-layer Delete and the
				// commit.
				foreach (CEEditorScenarioGroupContent EditorScenarioGroupContent in EditorScenarioGroupContents)
				{
					if(EditorScenarioGroupContent.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorScenarioGroupContent, EditorScenarioGroupContent.TransactionID.ForceInt(0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
						
					}
					
					CLibraryUtils.LogEntity(appSettings, EditorScenarioGroupContent, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroupContent, @"Deleted\",true, cnnTx);
				}
				
				// The whole collection goes to the data layer in one call after every item was
				// archived and logged, so an exception on the third item leaves the delete unrun
				// and rolls back the archives of the first two.
				new CDAEditorScenarioGroupContent().Delete(AuthUserID, EditorScenarioGroupContents, cnnTx);				
				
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
		
		
		//-------------------------------- GetByPrimaryKey()    -------------

		public virtual CEEditorScenarioGroupContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID)
		{
			// Looks up one record by the two-part key Classification_ID plus ScenarioGroup_ID,
			// outside any transaction.
			return new CDAEditorScenarioGroupContent().GetByPrimaryKey(AuthUserID, Classification_ID, ScenarioGroup_ID);
		}
		
		public virtual CEEditorScenarioGroupContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, bool Deep_Load)
		{
			return new CDAEditorScenarioGroupContent().GetByPrimaryKey(AuthUserID, Classification_ID, ScenarioGroup_ID);
		}
		
		
		//-------------------------------- GetByForeignKey()    -------------

		public virtual CEEditorScenarioGroupContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int FilterEditorGroupID)
		{	
			// Fills in enColEditorScenarioGroupContent.Empty as the sort column, ascending order,
			// and 0 for both page size and page number; how those zeros are read is decided in the
			// data layer.
			return new CDAEditorScenarioGroupContent().GetByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, FilterEditorGroupID, enColEditorScenarioGroupContent.Empty, true, 0, 0);
		}
		
		public virtual CEEditorScenarioGroupContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int FilterEditorGroupID, enColEditorScenarioGroupContent SortColumn, bool SortAscending, int PageSize, int PageNum)  
		{
			return new CDAEditorScenarioGroupContent().GetByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, FilterEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Keyword, PageSize and PageNum come before SortColumn and SortAscending here, the reverse
		/// of GetByForeignKey, and are forwarded in that same order.
		/// </summary>
		public virtual CEEditorScenarioGroupContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroupContent SortColumn, bool SortAscending)
		{
			return new CDAEditorScenarioGroupContent().GetSearchByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, FilterEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		
		//-------------------------------- GetAll()  ------------
		
		public virtual CEEditorScenarioGroupContents GetAll(int AuthUserID)
		{
			return new CDAEditorScenarioGroupContent().GetAll(AuthUserID);
		}
		
		
		//-------------------------------- GetSearch()  ------------
		
		public virtual CEEditorScenarioGroupContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAEditorScenarioGroupContent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
	
		//-------------------------------- GetSearchTop()  ------------
		
		public virtual CEEditorScenarioGroupContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAEditorScenarioGroupContent().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
	
		//-------------------------------- Validate()    -------------------
		
		public virtual CValidationResult Validate(int AuthUserID, CEEditorScenarioGroupContent EditorScenarioGroupContent)
		{
			// Returns a new CValidationResult without adding anything to it; Save and Delete in
			// this class do not call Validate.
			CValidationResult result = new CValidationResult();
			
			return result;
		}
		

		//-------------------------------- PerformActionSingle()    -----------------------

		public virtual CEEditorScenarioGroupContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The data layer runs the action with AuthUserID and the action only; no CConnectionTx
			// is involved.
			return new CDAEditorScenarioGroupContent().PerformActionSingle(AuthUserID, action);
		}


		//-------------------------------- PerformActionMultiple()    -----------------------

		public virtual CEEditorScenarioGroupContents PerformActionMultiple(int AuthUserID , CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorScenarioGroupContent().PerformActionMultiple(AuthUserID, action);
		}


		//-------------------------------- PerformActionSingleCustom()    -----------------------

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes null as cnnTx, so the data layer decides how to run the action without a
			// caller transaction.
			return new CDAEditorScenarioGroupContent().PerformActionSingleCustom(AuthUserID, action, null);
		}
		
		//-------------------------------- PerformActionMultipleCustom()    -----------------------

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID , CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorScenarioGroupContent().PerformActionMultipleCustom(AuthUserID, action, null);
		}


		//-------------------------------- PerformActionSingleCustom()    -----------------------

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx goes straight to the data layer; unlike Save and Delete, this
			// class neither commits, rolls back nor closes it, so the caller owns its outcome.
			return new CDAEditorScenarioGroupContent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		//-------------------------------- PerformActionMultipleCustom()    -----------------------

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID , CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorScenarioGroupContent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
 
	}
}
