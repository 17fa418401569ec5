/*
 * Wraps CDAEditorGroupCriteria with transaction and archive handling for CEEditorGroupCriteria
 * links, each identified by an EditorGroup_ID and an EditorCriteria_ID. Writes go through one
 * CConnectionTx, where the data-access save or delete runs together with any CSArchive records the
 * entity's ShouldArchive asks for. The work is then committed, or rolled back and rethrown, after
 * which the connection is closed. Overloads without a transaction or deepSave pass null and false
 * to the fullest form. Lookups, keyword searches and PerformAction calls forward directly to a new
 * CDAEditorGroupCriteria and add no transaction of their own.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Library;
using Welravia.Library.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Base;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// No instance state is kept: each call builds new CDAEditorGroupCriteria and CSArchive
    /// objects, and the virtual members let a derived service replace any one step.
    /// </summary>
    public class CSEditorGroupCriteriaBase {

        public virtual CEEditorGroupCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria, string saveComment)
        {
            // Uses a null cnnTx and deepSave false; the last overload resolves the connection.
            return Save(AuthUserID, appSettings, EditorGroupCriteria, saveComment, null, false);
        }

        // Made virtual for derived classes
        public virtual CEEditorGroupCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria, string saveComment, bool deepSave)
        {
            // Only deepSave is chosen by the caller; cnnTx stays null.
            return Save(AuthUserID, appSettings, EditorGroupCriteria, saveComment, null, deepSave);
        }

        public virtual CEEditorGroupCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria, string saveComment, CConnectionTx cnnTx)
        {
            // Supplying cnnTx here hands the caller's object to the full overload, which still
            // commits and closes whatever GetConnectionTx returns for it.
            return Save(AuthUserID, appSettings, EditorGroupCriteria, saveComment, cnnTx, false);
        }

        // Made virtual for derived classes
        public virtual CEEditorGroupCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // From here every write, commit, rollback and close uses the object returned by
            // GetConnectionTx, which replaces the argument.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // EditorGroupCriteriaOut, the result of the data-access save, is the object
                // archived and returned, rather than the input.
                CEEditorGroupCriteria EditorGroupCriteriaOut = new CDAEditorGroupCriteria().Save(AuthUserID, EditorGroupCriteria, cnnTx);
                if (EditorGroupCriteriaOut.ShouldArchive())
	        	{
                    // The archive carries the caller's saveComment and a TransactionID run through
                    // CLibraryUtils.ForceInt with 0 as second argument. It is written on the same
                    // cnnTx, so it is kept only if the Commit below runs.
                    CEArchive archive = new CEArchive(EditorGroupCriteriaOut, CLibraryUtils.ForceInt(EditorGroupCriteriaOut.TransactionID, 0), saveComment);
                    new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                }
                
                cnnTx.Commit();
                return EditorGroupCriteriaOut;
            }
            catch (Exception e)
            {
                //rollback
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                // Closing in finally means that a failed commit, or a rollback followed by the
                // rethrow, still reaches Close.
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria)
        {
            // Single delete with no caller transaction.
            Delete(AuthUserID, appSettings, EditorGroupCriteria, null);
        }


        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria EditorGroupCriteria, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // For a delete, the archive is built from the entity as passed, with the fixed
                // comment "Deleted", while the row still exists.
                if (EditorGroupCriteria.ShouldArchive())
	        	{
                    CEArchive archive = new CEArchive(EditorGroupCriteria, CLibraryUtils.ForceInt(EditorGroupCriteria.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                }
                // Both logging calls use the prefix "Deleted\" and come before the row removal;
                // LogArchives also receives cnnTx and the flag true.
                CLibraryUtils.LogEntity(appSettings, EditorGroupCriteria, @"Deleted\");
                new CSArchive().LogArchives(AuthUserID, appSettings, EditorGroupCriteria, @"Deleted\", true, cnnTx);

                // Removing the row last means a failure in archiving or logging stops before
                // anything is deleted, and the rollback undoes the archive.
                new CDAEditorGroupCriteria().Delete(AuthUserID, EditorGroupCriteria, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception e)
            {
                //rollback
                cnnTx.Rollback();
                throw e;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriterias EditorGroupCriterias)
        {
            // Collection form with a null transaction.
            Delete(AuthUserID, appSettings, EditorGroupCriterias, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriterias EditorGroupCriterias, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Example: with three items, three ShouldArchive checks and six log calls run,
                // then one Delete removes all three rows in a single data-access call. With zero
                // items nothing is archived or logged, but Delete and Commit still run.
                foreach (CEEditorGroupCriteria EditorGroupCriteria in EditorGroupCriterias)
                {
                    if (EditorGroupCriteria.ShouldArchive())
	        	    {
                        CEArchive archive = new CEArchive(EditorGroupCriteria, CLibraryUtils.ForceInt(EditorGroupCriteria.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive,"", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, EditorGroupCriteria, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorGroupCriteria, @"Deleted\", true, cnnTx);
                }
                // Passing the whole collection, not each item, keeps the removal to one
                // data-access call inside the same transaction as the archives.
                new CDAEditorGroupCriteria().Delete(AuthUserID, EditorGroupCriterias, cnnTx);
                cnnTx.Commit();
            }
            catch (Exception e)
            {
                //Something went wrong! Undo everything!
                cnnTx.Rollback();
                throw e; //Rethrow e so that it bubbles up
            }
            finally
            {
                cnnTx.Close();
            }
        }
        //+GeneratePrimaryKeyGetBySP
        public virtual CEEditorGroupCriteria GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID ) 
        {
            // The pair EditorGroup_ID and EditorCriteria_ID locates one record.
            return new CDAEditorGroupCriteria().GetByPrimaryKey(AuthUserID, EditorGroup_ID, EditorCriteria_ID );
        }

        // Made virtual for derived classes
        public virtual CEEditorGroupCriteria GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID , bool Deep_Load) 
        {
            // Deep_Load is not passed on, so both GetByPrimaryKey overloads make the same
            // data-access call.
            return new CDAEditorGroupCriteria().GetByPrimaryKey(AuthUserID, EditorGroup_ID, EditorCriteria_ID );
        }
		//-GeneratePrimaryKeyGetBySP


		//+GenerateForeignKeyGetBySP
        public virtual CEEditorGroupCriterias GetByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID , int FilterEditorForeignTypeID) 
        {
            // FilterEditorForeignTypeID is forwarded after the two keys. The short form adds
            // enColEditorGroupCriteria.None, ascending order, and a PageSize and PageNum of 0,
            // leaving CDAEditorGroupCriteria to interpret them.
            return new CDAEditorGroupCriteria().GetByForeignKey(AuthUserID, EditorGroup_ID, EditorCriteria_ID , FilterEditorForeignTypeID, enColEditorGroupCriteria.None, true, 0, 0);
        }

        public virtual CEEditorGroupCriterias GetByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID , int FilterEditorForeignTypeID, enColEditorGroupCriteria SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDAEditorGroupCriteria().GetByForeignKey(AuthUserID, EditorGroup_ID, EditorCriteria_ID , FilterEditorForeignTypeID, SortColumn, SortAscending, PageSize, PageNum);
        }
        //-GenerateForeignKeyGetBySP

		//+GenerateForeignKeySearchBySP
        public virtual CEEditorGroupCriterias GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID , int FilterEditorForeignTypeID, string Keyword,int PageSize, int PageNum, enColEditorGroupCriteria SortColumn, bool SortAscending)
        {
            // Paging precedes sorting in this signature, unlike GetByForeignKey. Swapping the int
            // pair with the enum and bool pair would not compile, but mixing up PageSize and
            // PageNum would compile silently.
            return new CDAEditorGroupCriteria().GetSearchByForeignKey(AuthUserID, EditorGroup_ID, EditorCriteria_ID , FilterEditorForeignTypeID, Keyword,PageSize, PageNum, SortColumn, SortAscending);
        }
        //-GenerateForeignKeySearchBySP

        //+GenerateGetAllSearchTopTS
        public virtual CEEditorGroupCriterias GetAll(int AuthUserID)
        {
            return new CDAEditorGroupCriteria().GetAll(AuthUserID);
        }

        public virtual CEEditorGroupCriterias GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            // Keyword, PageSize and PageNum go through unchecked, and no sort column is taken
            // here.
            return new CDAEditorGroupCriteria().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CEEditorGroupCriterias GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return new CDAEditorGroupCriteria().GetSearchTop(AuthUserID, Keyword, TopNum);
        }        
		//-GenerateGetAllSearchTopTS

        //+GenerateValidateClientServerReferenceDataAction
        public virtual CValidationResult Validate(int AuthUserID, CEEditorGroupCriteria EditorGroupCriteria)
        {
            // A fresh CValidationResult is returned for any input, including a null entity,
            // because neither argument is read; a derived class can override this to add checks.
            return new CValidationResult();
        }

        public virtual CEEditorGroupCriteria PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // PerformActionSingle and PerformActionMultiple pass only AuthUserID and action to the
            // data layer and run without a cnnTx.
            return new CDAEditorGroupCriteria().PerformActionSingle(AuthUserID, action);
        }

        public virtual CEEditorGroupCriterias PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorGroupCriteria().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // The three-argument custom forms hand null to the data layer as the connection. The
            // overloads at the end forward the caller's cnnTx without committing or closing it.
            return new CDAEditorGroupCriteria().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDAEditorGroupCriteria().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAEditorGroupCriteria().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDAEditorGroupCriteria().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
		//-GenerateValidateClientServerReferenceDataAction

    }
}
