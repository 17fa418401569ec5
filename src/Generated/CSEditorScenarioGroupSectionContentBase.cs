/*
 * Service layer for one editor scenario group section content record, keyed by Classification_ID,
 * ScenarioGroup_ID and ScenarioSection_ID, that adds archiving and delete logging around
 * CDAEditorScenarioGroupSectionContent. Save and both Delete forms obtain a CConnectionTx from
 * GetConnectionTx, run the data-layer call and any CSArchive writes on it, and then commit. If
 * anything throws, they roll back and rethrow, and a finally block closes the transaction.
 * Convenience overloads supply null for the transaction and false for deepSave before forwarding.
 * Lookups, searches and the PerformAction methods each create a fresh data-access object and
 * return its result unchanged.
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
	/// Stateless and fully virtual: with no fields, nothing is shared between calls, and each
	/// method creates the data-access or archive object it needs.
	/// </summary>
	public class CSEditorScenarioGroupSectionContentBase
	{
		
		//-------------------------------- Save()      --------------------

		public virtual CEEditorScenarioGroupSectionContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent, string saveComment)
		{
			// Forwards with a null transaction and deepSave false; GetConnectionTx in the full
			// overload decides which transaction is used.
			return Save(AuthUserID, appSettings, EditorScenarioGroupSectionContent, saveComment, null, false);
		}
		
		public virtual CEEditorScenarioGroupSectionContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, EditorScenarioGroupSectionContent, saveComment, null, deepSave);
		}
		
		public virtual CEEditorScenarioGroupSectionContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, EditorScenarioGroupSectionContent, saveComment, cnnTx, false);
		}
		
		public virtual CEEditorScenarioGroupSectionContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Commit, Rollback and Close below all act on what GetConnectionTx returns here, so a
			// transaction the caller supplied, if it comes back unchanged, is finished by this
			// method.
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try
			{
				
				// ShouldArchive and TransactionID are read from this returned entity, not from the
				// input, so archiving follows the state the data layer handed back.
				CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent1 = new CDAEditorScenarioGroupSectionContent().Save(AuthUserID, EditorScenarioGroupSectionContent, cnnTx);
				
								
				if(EditorScenarioGroupSectionContent1.ShouldArchive())
				{
					// The saved entity, its TransactionID run through ForceInt(0), and saveComment
					// form the archive entry; saving it on the same cnnTx ties it to the save, so
					// both commit or neither does.
					CEArchive archive = new CEArchive(EditorScenarioGroupSectionContent1,EditorScenarioGroupSectionContent1.TransactionID.ForceInt(0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
				}
				
				
				// Only reached when the save and any archive write completed without throwing.
				cnnTx.Commit();

				return EditorScenarioGroupSectionContent1;
			} 
			catch (Exception ex) 
			{
				// Rolls back the section content save and its archive row together, then rethrows
				// the original exception.
				cnnTx.Rollback();
				throw ex; 
			} 
			finally 
			{
				// Closes the transaction on every path, including after a rethrow.
				cnnTx.Close();
			}
			
		}
		

		//-------------------------------- Delete()    --------------------
		
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent)
		{
			Delete(AuthUserID, appSettings, EditorScenarioGroupSectionContent, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent, CConnectionTx cnnTx)
		{
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
			
			try 
			{
				
				// Archive first, then log, then delete: every step shares cnnTx, so a failure at
				// the final delete also discards the archive row; the comment stored with it is
				// fixed as "Deleted".
				if(EditorScenarioGroupSectionContent.ShouldArchive())
				{
					CEArchive archive = new CEArchive(EditorScenarioGroupSectionContent, EditorScenarioGroupSectionContent.TransactionID.ForceInt(0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
					
				}
				
				// LogEntity is called without cnnTx, while LogArchives below receives the
				// transaction and true as its fifth argument.
				CLibraryUtils.LogEntity(appSettings, EditorScenarioGroupSectionContent, @"Deleted\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroupSectionContent, @"Deleted\",true, cnnTx);

				// Removes the record through the data layer only after it was archived and logged.
				new CDAEditorScenarioGroupSectionContent().Delete(AuthUserID, EditorScenarioGroupSectionContent, cnnTx);				
				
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

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContents EditorScenarioGroupSectionContents)
		{
			Delete(AuthUserID, appSettings, EditorScenarioGroupSectionContents, null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupSectionContents EditorScenarioGroupSectionContents, CConnectionTx cnnTx)
		{
			cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

			try 
			{
				
				// Archiving is decided per item by ShouldArchive and every item is logged; with an
				// empty collection nothing is archived or logged, but the data-layer Delete and
				// the commit still run.
				foreach (CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent in EditorScenarioGroupSectionContents)
				{
					if(EditorScenarioGroupSectionContent.ShouldArchive())
					{
						CEArchive archive = new CEArchive(EditorScenarioGroupSectionContent, EditorScenarioGroupSectionContent.TransactionID.ForceInt(0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
						
					}
					
					CLibraryUtils.LogEntity(appSettings, EditorScenarioGroupSectionContent, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroupSectionContent, @"Deleted\",true, cnnTx);
				}
				
				// A single data-layer call deletes the whole collection once the loop finishes, so
				// an exception while archiving, say, the fifth item means no row is deleted and
				// the archives of items one to four are rolled back.
				new CDAEditorScenarioGroupSectionContent().Delete(AuthUserID, EditorScenarioGroupSectionContents, cnnTx);				
				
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

		public virtual CEEditorScenarioGroupSectionContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID)
		{
			// Fetches one record by the three-part key Classification_ID, ScenarioGroup_ID and
			// ScenarioSection_ID, with no transaction.
			return new CDAEditorScenarioGroupSectionContent().GetByPrimaryKey(AuthUserID, Classification_ID, ScenarioGroup_ID, ScenarioSection_ID);
		}
		
		public virtual CEEditorScenarioGroupSectionContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, bool Deep_Load)
		{
			return new CDAEditorScenarioGroupSectionContent().GetByPrimaryKey(AuthUserID, Classification_ID, ScenarioGroup_ID, ScenarioSection_ID);
		}
		
		
		//-------------------------------- GetByForeignKey()    -------------

		public virtual CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID)
		{	
			// Uses enColEditorScenarioGroupSectionContent.Empty for sorting, ascending order, and
			// 0 for page size and page number; the data layer decides what those zeros mean.
			return new CDAEditorScenarioGroupSectionContent().GetByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, ScenarioSection_ID, FilterEditorGroupID, enColEditorScenarioGroupSectionContent.Empty, true, 0, 0);
		}
		
		public virtual CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending, int PageSize, int PageNum)  
		{
			return new CDAEditorScenarioGroupSectionContent().GetByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, ScenarioSection_ID, FilterEditorGroupID, SortColumn, SortAscending, PageSize, PageNum);
		}
		
		/// <summary>
		/// Unlike GetByForeignKey, the paging arguments precede the sort arguments here, and they
		/// reach the data layer in that order.
		/// </summary>
		public virtual CEEditorScenarioGroupSectionContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending)
		{
			return new CDAEditorScenarioGroupSectionContent().GetSearchByForeignKey(AuthUserID, Classification_ID, ScenarioGroup_ID, ScenarioSection_ID, FilterEditorGroupID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		
		//-------------------------------- GetAll()  ------------
		
		public virtual CEEditorScenarioGroupSectionContents GetAll(int AuthUserID)
		{
			// Returns every record the data layer yields for AuthUserID, unpaged.
			return new CDAEditorScenarioGroupSectionContent().GetAll(AuthUserID);
		}
		
		
		//-------------------------------- GetSearch()  ------------
		
		public virtual CEEditorScenarioGroupSectionContents GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			// Keyword search with paging; the data layer receives the four arguments unchanged.
			return new CDAEditorScenarioGroupSectionContent().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
	
		//-------------------------------- GetSearchTop()  ------------
		
		public virtual CEEditorScenarioGroupSectionContents GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			// TopNum is handed to the data layer as is, to bound how many matches come back.
			return new CDAEditorScenarioGroupSectionContent().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
	
		//-------------------------------- Validate()    -------------------
		
		public virtual CValidationResult Validate(int AuthUserID, CEEditorScenarioGroupSectionContent EditorScenarioGroupSectionContent)
		{
			// Builds an empty CValidationResult and returns it; neither Save nor Delete here calls
			// Validate.
			CValidationResult result = new CValidationResult();
			
			return result;
		}
		

		//-------------------------------- PerformActionSingle()    -----------------------

		public virtual CEEditorScenarioGroupSectionContent PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Runs the action through the data layer with just AuthUserID and the action, with no
			// CConnectionTx.
			return new CDAEditorScenarioGroupSectionContent().PerformActionSingle(AuthUserID, action);
		}


		//-------------------------------- PerformActionMultiple()    -----------------------

		public virtual CEEditorScenarioGroupSectionContents PerformActionMultiple(int AuthUserID , CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAEditorScenarioGroupSectionContent().PerformActionMultiple(AuthUserID, action);
		}


		//-------------------------------- PerformActionSingleCustom()    -----------------------

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Gives the data layer null in place of a transaction for the custom single action.
			return new CDAEditorScenarioGroupSectionContent().PerformActionSingleCustom(AuthUserID, action, null);
		}
		
		//-------------------------------- PerformActionMultipleCustom()    -----------------------

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID , CEAppSettings appSettings, IServiceAction action)
		{
			// Same as the single custom form, with null as cnnTx, but returns a
			// CEntityArrayReturn.
			return new CDAEditorScenarioGroupSectionContent().PerformActionMultipleCustom(AuthUserID, action, null);
		}


		//-------------------------------- PerformActionSingleCustom()    -----------------------

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is forwarded unchanged; this class does not commit, roll back or
			// close it, so ending the transaction is left to the caller.
			return new CDAEditorScenarioGroupSectionContent().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		//-------------------------------- PerformActionMultipleCustom()    -----------------------

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID , CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAEditorScenarioGroupSectionContent().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
 
	}
}
