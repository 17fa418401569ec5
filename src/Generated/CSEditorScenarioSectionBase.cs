/*
 * Wraps the CDAEditorScenarioSection data-access class with service methods that save, delete,
 * load, search and run actions on editor scenario sections. Every write follows one sequence:
 * CConnectionTx.GetConnectionTx supplies a cnnTx, and the data-access work and any archive rows
 * are written through it. Commit runs on success; on any exception, Rollback runs and the
 * exception is rethrown; Close runs in finally. Shorter overloads fill in a null cnnTx or a false
 * deepSave and defer to the longest overload. Reads, searches and actions build a new data-access
 * object for each call and return what it gives back, leaving transactions alone.
 */
using System;
using Base.Business.Entities;

using Welravia.Library.Entities; using Welravia.Web.Utils; using Welravia.Library.Utils;
using Base.Data.DataAccess.Generated;
using Base.Data.DataAccess;


namespace Base.Business.Service.Generated
{
#region "CSEditorScenarioSectionBase"

/// <summary>
/// No fields are kept, so each call creates its own data-access and archive objects, and nothing
/// carries over between calls.
/// </summary>
public class CSEditorScenarioSectionBase
{
	#region Business Service Methods

	public virtual CEEditorScenarioSection Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection, string saveComment)
	{
		return Save(AuthUserID, appSettings, EditorScenarioSection, saveComment, null, false);
	}

	public virtual CEEditorScenarioSection Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection, string saveComment, bool deepSave)
	{
		return Save(AuthUserID, appSettings, EditorScenarioSection, saveComment, null, deepSave);
	}

	public virtual CEEditorScenarioSection Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection, string saveComment, CConnectionTx cnnTx)
	{
		return Save(AuthUserID, appSettings, EditorScenarioSection, saveComment, cnnTx, false);
	}

	/// <summary>
	/// The section is written first, and the archive is then built from the returned SavedEntity,
	/// not from the argument. This way it reflects what the data-access Save produced, including
	/// its TransactionID. A failure while archiving lands in the catch, whose Rollback covers the
	/// section write made on the same cnnTx.
	/// </summary>
	public virtual CEEditorScenarioSection Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection, string saveComment, CConnectionTx cnnTx, bool deepSave)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try
		{
			CDAEditorScenarioSection dtSaveObj = new CDAEditorScenarioSection();


			CEEditorScenarioSection SavedEntity = dtSaveObj.Save(AuthUserID, EditorScenarioSection, cnnTx);


			//// insert CUD into archives tables
			if (SavedEntity.ShouldArchive()) {
			   // saveComment is carried inside the CEArchive. TransactionID passes through
			   // ForceInt with 0 as the second argument.
			   CEArchive archive = new CEArchive(SavedEntity, CLibraryUtils.ForceInt(SavedEntity.TransactionID, 0), saveComment);
			   CSArchive archiveSvc = new CSArchive ();
			   // The archive service's own comment is an empty string, since the caller's comment
			   // is already inside the archive object.
			   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
			}
			// Commit comes after both writes, so a section is never committed here without its
			// archive row when ShouldArchive is true.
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
			// Close runs whether the method returned after Commit or rethrew after Rollback.
			cnnTx.Close();
		}
	}

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection)
	{
        Delete(AuthUserID, appSettings, EditorScenarioSection, null);
	}

    /// <summary>
    /// The archive row and the two log calls run before the data-access Delete and use the section
    /// as passed in, so they read its values before removal. The archive comment is always
    /// "Deleted".
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSection EditorScenarioSection, CConnectionTx cnnTx)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try 
		{
		    //// write to archive if needed
			if (EditorScenarioSection.ShouldArchive()) {
			   CEArchive archive = new CEArchive(EditorScenarioSection, CLibraryUtils.ForceInt(EditorScenarioSection.TransactionID, 0), "Deleted");
			   CSArchive archiveSvc = new CSArchive();
			   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
			}

			// LogEntity and LogArchives both receive "Deleted" followed by a backslash. Only
			// LogArchives is also given the shared cnnTx.
			CLibraryUtils.LogEntity(appSettings, EditorScenarioSection, "Deleted\\");
			new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioSection, "Deleted\\", true, cnnTx);

			CDAEditorScenarioSection dtSaveObj = new CDAEditorScenarioSection();
			dtSaveObj.Delete(AuthUserID, EditorScenarioSection, cnnTx);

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

    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSections EditorScenarioSections)
	{
        Delete(AuthUserID, appSettings, EditorScenarioSections, null);
	}

    /// <summary>
    /// Each section is archived and logged in turn, then a single data-access Delete removes the
    /// whole collection under the same cnnTx. With an empty collection, the loop is skipped and the
    /// collection Delete and Commit still run.
    /// </summary>
    public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioSections EditorScenarioSections, CConnectionTx cnnTx)
	{
		cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
		try 
		{
			foreach (CEEditorScenarioSection EditorScenarioSection in EditorScenarioSections)
			{ 
				//// write to archive if needed
				if (EditorScenarioSection.ShouldArchive()) {
				   CEArchive archive = new CEArchive(EditorScenarioSection, CLibraryUtils.ForceInt(EditorScenarioSection.TransactionID, 0), "Deleted");
				   CSArchive archiveSvc = new CSArchive();
				   archive = archiveSvc.Save(AuthUserID, archive, "", cnnTx);
				}

				CLibraryUtils.LogEntity(appSettings, EditorScenarioSection, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, EditorScenarioSection, "Deleted\\", true, cnnTx);
			}

			CDAEditorScenarioSection dtSaveObj = new CDAEditorScenarioSection();
			// The collection is deleted in one call rather than per item. If it throws, Rollback
			// also undoes the archive rows the loop wrote on this cnnTx.
			dtSaveObj.Delete(AuthUserID, EditorScenarioSections, cnnTx);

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

    public virtual CEEditorScenarioSection GetByPrimaryKey(int AuthUserID, int Section_ID)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetByPrimaryKey(AuthUserID, Section_ID);
	}

    public virtual CEEditorScenarioSection GetByPrimaryKey(int AuthUserID, int Section_ID, bool Deep_Load)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetByPrimaryKey(AuthUserID, Section_ID);
	}

    /// <summary>
    /// IsEditable is a plain int here, not nullable, so every call filters on a concrete value. The
    /// defaults are enColEditorScenarioSection.NONE, ascending, and 0 for both PageSize and
    /// PageNum.
    /// </summary>
    public virtual CEEditorScenarioSections GetByForeignKey(int AuthUserID, int IsEditable)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetByForeignKey(AuthUserID, IsEditable, enColEditorScenarioSection.NONE, true, 0, 0);
	}

    public virtual CEEditorScenarioSections GetByForeignKey(int AuthUserID, int IsEditable, enColEditorScenarioSection SortColumn, bool SortAscending, int PageSize, int PageNum)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetByForeignKey(AuthUserID, IsEditable, SortColumn, SortAscending, PageSize, PageNum);
	}

    /// <summary>
    /// Paging parameters come before sorting parameters here, the reverse of GetByForeignKey. They
    /// are forwarded in this order.
    /// </summary>
    public virtual CEEditorScenarioSections GetSearchByForeignKey(int AuthUserID, int IsEditable, string Keyword, int PageSize, int PageNum, enColEditorScenarioSection SortColumn, bool SortAscending)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetSearchByForeignKey(AuthUserID, IsEditable, Keyword, PageSize, PageNum, SortColumn, SortAscending);
	}

    public virtual CEEditorScenarioSections GetAll(int AuthUserID)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetAll(AuthUserID);
	}

    /// <summary>
    /// Keyword, PageSize and PageNum are handed to the data-access layer unchanged.
    /// </summary>
    public virtual CEEditorScenarioSections GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
	}

    /// <summary>
    /// TopNum is not checked or clamped at this layer.
    /// </summary>
    public virtual CEEditorScenarioSections GetSearchTop(int AuthUserID, string Keyword, int TopNum)
	{
		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.GetSearchTop(AuthUserID, Keyword, TopNum);
	}

    public virtual CValidationResult Validate(int AuthUserID, CEEditorScenarioSection EditorScenarioSection)
	{
		CValidationResult vr = new CValidationResult();

        return vr;
	}

    /// <summary>
    /// Delegates the IServiceAction to the data-access class with no cnnTx and without Commit,
    /// Rollback or Close.
    /// </summary>
    public virtual CEEditorScenarioSection PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
	{

		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.PerformActionSingle(AuthUserID, action);
	}

    public virtual CEEditorScenarioSections PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
	{

		CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
		return dt.PerformActionMultiple(AuthUserID, action);
	}

	/// <summary>
	/// This overload and the multiple-result one beside it give the data-access custom-action
	/// methods a null cnnTx.
	/// </summary>
	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
			return dt.PerformActionSingleCustom(AuthUserID, action, null);
	}
  	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action){
			CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
			return dt.PerformActionMultipleCustom(AuthUserID, action, null);
	}

	/// <summary>
	/// The caller's cnnTx is forwarded, and this method never commits, rolls back or closes it.
	/// </summary>
	public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
			return dt.PerformActionSingleCustom(AuthUserID, action, cnnTx);
	}
  	public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx){
			CDAEditorScenarioSection dt = new CDAEditorScenarioSection();
			return dt.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
	}
	#endregion 

}

#endregion

} // end of namespace Base.Business.Service.Generated
