/*
 * Wraps the CDAEditorScenarioGroup data-access class with service methods that save, delete, load,
 * search and run actions on editor scenario groups. Save and Delete share one pattern. They get a
 * connection/transaction from CConnectionTx.GetConnectionTx and run the data-access call and any
 * archive writes on that same cnnTx. They call Commit on success, call Rollback and rethrow on any
 * exception, and call Close in the finally block. The shorter Save and Delete overloads only
 * supply a null cnnTx or a false deepSave and forward to the longest overload. Read, search and
 * action methods create a fresh data-access object for each call and return its result, with no
 * transaction handling here.
 */
using System;
using Base.Business.Entities;

using Welravia.Library.Entities; using Welravia.Web.Utils; using Welravia.Library.Utils;
using Base.Data.DataAccess.Generated;
using Base.Data.DataAccess;


namespace Base.Business.Service.Generated
{
#region "CSEditorScenarioGroupBase"

/// <summary>
/// The class holds no fields, so each call builds its own data-access and archive objects and calls
/// share no state; every member is virtual.
/// </summary>
public class CSEditorScenarioGroupBase
{
	#region Business Service Methods

	public virtual CEEditorScenarioGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup, string saveComment)
	{
		return Save(AuthUserID, appSettings, EditorScenarioGroup, saveComment, null, false);
	}

	public virtual CEEditorScenarioGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup, string saveComment, bool deepSave)
	{
		return Save(AuthUserID, appSettings, EditorScenarioGroup, saveComment, null, deepSave);
	}

	public virtual CEEditorScenarioGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup, string saveComment, CConnectionTx cnnTx)
	{
		return Save(AuthUserID, appSettings, EditorScenarioGroup, saveComment, cnnTx, false);
	}

	/// <summary>
	/// The entity is saved first, and the archive is built from the returned SavedEntity rather
	/// than the argument, so it records the values and TransactionID that the data-access Save
	/// handed back. Both writes use the same cnnTx, so a failing archive save lands in the catch,
	/// where Rollback also covers the entity save.
	/// </summary>
	public virtual CEEditorScenarioGroup Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup, string saveComment, CConnectionTx cnnTx, bool deepSave)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try
		{
			CDAEditorScenarioGroup dtSaveObj = new CDAEditorScenarioGroup();


			CEEditorScenarioGroup SavedEntity = dtSaveObj.Save(AuthUserID, EditorScenarioGroup, cnnTx);


			//// insert CUD into archives tables
			if (SavedEntity.ShouldArchive()) {
			   // The caller's saveComment is stored inside the CEArchive. TransactionID goes
			   // through ForceInt, with 0 passed as its second argument.
			   CEArchive archive = new CEArchive(SavedEntity, CLibraryUtils.ForceInt(SavedEntity.TransactionID, 0), saveComment);
			   CSArchive archiveSvc = new CSArchive ();
			   // The archive service gets an empty comment string because the caller's comment
			   // already travels inside the CEArchive.
			   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
			}
			// Commit is reached only after both the entity and any archive row were written, so
			// the two are committed together.
			cnnTx.Commit();

			return SavedEntity;
		}
		catch(Exception exp)
		{
			cnnTx.Rollback();
			throw exp;
		}
		finally
		{
			// Close runs on every path: after Commit and the return, and after Rollback and the
			// rethrow.
			cnnTx.Close();
		}
	}

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup)
	{
        Delete(AuthUserID, appSettings, EditorScenarioGroup, null);
	}

    /// <summary>
    /// Unlike Save, the archive row and both log calls come before the data-access Delete and are
    /// built from the entity as passed in. They therefore use its values before it is removed. The
    /// archive comment is the fixed text "Deleted".
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroup EditorScenarioGroup, CConnectionTx cnnTx)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try 
		{
		    //// write to archive if needed
			if (EditorScenarioGroup.ShouldArchive()) {
			   CEArchive archive = new CEArchive(EditorScenarioGroup, CLibraryUtils.ForceInt(EditorScenarioGroup.TransactionID, 0), "Deleted");
			   CSArchive archiveSvc = new CSArchive();
			   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
			}

			// Both log calls get the label "Deleted" followed by a backslash. LogArchives also
			// gets the same cnnTx as the delete and the archive save.
			CLibraryUtils.LogEntity(appSettings, EditorScenarioGroup, "Deleted\\");
			new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroup, "Deleted\\", true, cnnTx);

			CDAEditorScenarioGroup dtSaveObj = new CDAEditorScenarioGroup();
			dtSaveObj.Delete(AuthUserID, EditorScenarioGroup, cnnTx);

			cnnTx.Commit();
		}
		catch(Exception exp)
		{
			cnnTx.Rollback();
			throw exp;
		}
		finally
		{
			cnnTx.Close();
		}
	}

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroups EditorScenarioGroups)
	{
        Delete(AuthUserID, appSettings, EditorScenarioGroups, null);
	}

    /// <summary>
    /// Archives and logs the groups one at a time inside the loop, then removes the whole
    /// collection with a single data-access Delete, all under one cnnTx. An empty collection skips
    /// the loop but still reaches the collection Delete and Commit.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroups EditorScenarioGroups, CConnectionTx cnnTx)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try 
		{
			foreach (CEEditorScenarioGroup EditorScenarioGroup in EditorScenarioGroups)
			{ 
				//// write to archive if needed
				if (EditorScenarioGroup.ShouldArchive()) {
				   CEArchive archive = new CEArchive(EditorScenarioGroup, CLibraryUtils.ForceInt(EditorScenarioGroup.TransactionID, 0), "Deleted");
				   CSArchive archiveSvc = new CSArchive();
				   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
				}

				CLibraryUtils.LogEntity(appSettings, EditorScenarioGroup, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioGroup, "Deleted\\", true, cnnTx);
			}

			CDAEditorScenarioGroup dtSaveObj = new CDAEditorScenarioGroup();
			// If this one call throws, the catch rolls back the same transaction that holds the
			// archive rows written in the loop.
			dtSaveObj.Delete(AuthUserID, EditorScenarioGroups, cnnTx);

			cnnTx.Commit();
		}
		catch(Exception exp)
		{
			cnnTx.Rollback();
			throw exp;
		}
		finally
		{
			cnnTx.Close();
		}
	}

    public virtual CEEditorScenarioGroup GetByPrimaryKey(int AuthUserID, int Group_ID)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetByPrimaryKey(AuthUserID, Group_ID);
	}

    public virtual CEEditorScenarioGroup GetByPrimaryKey(int AuthUserID, int Group_ID, bool Deep_Load)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetByPrimaryKey(AuthUserID, Group_ID);
	}

    /// <summary>
    /// Category_ID is nullable and is passed through unchanged, including null. Sorting uses
    /// enColEditorScenarioGroup.NONE, ascending, and both PageSize and PageNum are 0.
    /// </summary>
    public virtual CEEditorScenarioGroups GetByForeignKey(int AuthUserID, int? Category_ID)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetByForeignKey(AuthUserID, Category_ID, enColEditorScenarioGroup.NONE, true, 0, 0);
	}

    public virtual CEEditorScenarioGroups GetByForeignKey(int AuthUserID, int? Category_ID, enColEditorScenarioGroup SortColumn, bool SortAscending, int PageSize, int PageNum)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetByForeignKey(AuthUserID, Category_ID, SortColumn, SortAscending, PageSize, PageNum);
	}

    /// <summary>
    /// The parameter order differs from GetByForeignKey because paging comes before sorting here.
    /// Callers switching between the two must reorder their arguments.
    /// </summary>
    public virtual CEEditorScenarioGroups GetSearchByForeignKey(int AuthUserID, int? Category_ID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroup SortColumn, bool SortAscending)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetSearchByForeignKey(AuthUserID, Category_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
	}

    public virtual CEEditorScenarioGroups GetAll(int AuthUserID)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetAll(AuthUserID);
	}

    public virtual CEEditorScenarioGroups GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
	}

    /// <summary>
    /// TopNum is forwarded as given, and no bound is applied at this layer.
    /// </summary>
    public virtual CEEditorScenarioGroups GetSearchTop(int AuthUserID, string Keyword, int TopNum)
	{
		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.GetSearchTop(AuthUserID, Keyword, TopNum);
	}

    public virtual CValidationResult Validate(int AuthUserID, CEEditorScenarioGroup EditorScenarioGroup)
	{
		CValidationResult vr = new CValidationResult();

        return vr;
	}

    /// <summary>
    /// Runs the IServiceAction through the data-access class with no cnnTx, and no Commit, Rollback
    /// or Close happens here.
    /// </summary>
    public virtual CEEditorScenarioGroup PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
	{

		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.PerformActionSingle(AuthUserID, action);
	}

    public virtual CEEditorScenarioGroups PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
	{

		CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
		return dt.PerformActionMultiple(AuthUserID, action);
	}

	/// <summary>
	/// This overload and its multiple-result twin pass null as the cnnTx to the data-access
	/// custom-action methods.
	/// </summary>
	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
			return dt.PerformActionSingleCustom(AuthUserID, action, null);
	}
  	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
			return dt.PerformActionMultipleCustom(AuthUserID, action, null);
	}

	/// <summary>
	/// Forwards the caller's cnnTx to the data-access layer, but this method itself never commits,
	/// rolls back or closes it.
	/// </summary>
	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
			return dt.PerformActionSingleCustom(AuthUserID, action, cnnTx);
	}
  	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			CDAEditorScenarioGroup dt = new CDAEditorScenarioGroup();
			return dt.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
	}
	#endregion 

}

#endregion

} // end of namespace Base.Business.Service.Generated
