using System;
using System.Data.SqlClient;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// A component of the business services layer that provides business logic on top of the lower-level <see cref="CDAEditorCriteriaPlatform">EditorCriteriaPlatform</see> items.
    /// This class provides business services to the generated class <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> and its corresponding list class. For more information see the help topic <A HREF="Base_Module_Help_2.htm#TemplatesWeb.htm">Understanding Code Templates and Base Generated Code</A>. 
    /// </summary>
    /// <remarks> This class's methods typically call the Accessor layer (<see cref="Base.Data.DataAccess.CDAEditorCriteriaPlatform">CDAEditorCriteriaPlatform</see>) to perform some actions or retrieving data, then process the results with more business logic.
    /// <para xmlns="http://www.w3.org/1999/xhtml">
    /// If some of the methods presented here are not to your liking, <b>your programming environment offers you a powerful mechanism to change this</b>. 
    /// Simply override any method by re-implementing it in the  <see cref="Base.Business.Service.CSEditorCriteriaPlatform">CSEditorCriteriaPlatform</see> class.</para>
    /// <para xmlns="http://www.w3.org/1999/xhtml">
    /// It is recommended that changes and enhancements be made in the main class, not the base class.</para>
    /// </remarks>
    /// <seealso cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</seealso>
    /// <seealso cref="Base.Data.DataAccess.CDAEditorCriteriaPlatform">CDAEditorCriteriaPlatform</seealso>
    public class CSEditorCriteriaPlatformBase
    {
        // ********************************************************************************
        // generated code... do not change

        #region Save methods

        /// <summary>
        /// Save function that saves the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Save call</param>
        /// <param name="appSettings">The application-level specified settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to save.</param>
        /// <param name="saveComment">When an entity is Saved, it is Archived in the database. Every Archive can have a comment describing why the Entity was Edited. This comment is persisted in the database, and can be viewed in the Archive when a Modal Popup window appears when an entity needs to be Archived.</param>
        /// <returns>Returns the <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> that has been Saved.</returns>
        public virtual CEEditorCriteriaPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform, String saveComment)
        {
            return Save(AuthUserID, appSettings, EditorCriteriaPlatform, saveComment, null);
        }

        /// <summary>
        /// Save function that saves the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Save call</param>
        /// <param name="appSettings">The application-level specified settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to save.</param>
        /// <param name="saveComment">When an entity is Saved, it is Archived in the database. Every Archive can have a comment describing why the Entity was Edited. This comment is persisted in the database, and can be viewed in the Archive when a Modal Popup window appears when an entity needs to be Archived.</param>
        /// <param name="deepSave">If set to true, this method will save the parent object plus all it's child objects (any child tables with a foreign key to these objects).</param>
        /// <returns>Returns the <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> that has been Saved.</returns>
        public virtual CEEditorCriteriaPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform, String saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, EditorCriteriaPlatform, saveComment, null, deepSave);
        }

        /// <summary>
        /// Save function that saves the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Save call</param>
        /// <param name="appSettings">The application-level specified settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to save.</param>
        /// <param name="saveComment">When an entity is Saved, it is Archived in the database. Every Archive can have a comment describing why the Entity was Edited. This comment is persisted in the database, and can be viewed in the Archive when a Modal Popup window appears when an entity needs to be Archived.</param>
        /// <param name="cnnTx">Connection transaction buffer object used in order to have methods execute 
        /// as a part of a single transaction.
        /// </param>
        /// <returns>Returns the <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> that has been Saved.</returns>
        public virtual CEEditorCriteriaPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform, String saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, EditorCriteriaPlatform, saveComment, cnnTx, false);
        }

        /// <summary>
        /// Save function that saves the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Save call</param>
        /// <param name="appSettings">The application-level specified settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to save.</param>
        /// <param name="saveComment">When an entity is Saved, it is Archived in the database. Every Archive can have a comment describing why the Entity was Edited. This comment is persisted in the database, and can be viewed in the Archive when a Modal Popup window appears when an entity needs to be Archived.</param>
        /// <param name="cnnTx">Connection transaction buffer object used in order to have methods execute 
        /// as a part of a single transaction.</param>
        /// <param name="deepSave">If set to true, this method will save the parent object plus all it's child objects (any child tables with a foreign key to these objects).</param>
        /// <returns>Returns the <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> that has been Saved.</returns>
        public virtual CEEditorCriteriaPlatform Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform, String saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // The overloads pass null for cnnTx. Every later step uses the returned object, so the
            // save of the link row and its archive entry share one Commit or Rollback. Callers
            // that pass their own cnnTx put both steps in that transaction.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
                // Reassign from the return value of da.Save. The archive below reads TransactionID
                // from this entity, so it must be the saved instance.
                EditorCriteriaPlatform = da.Save(AuthUserID, EditorCriteriaPlatform, cnnTx);
                // Archiving follows the save so the archive shows the state just written. If
                // ShouldArchive is false, only the row is saved and the commit still happens.
                if (EditorCriteriaPlatform.ShouldArchive())
                {
                    // ForceInt gives 0 when TransactionID cannot be read as an int. The archive
                    // then still gets a number. saveComment is stored as its comment.
                    CEArchive archive = new CEArchive(EditorCriteriaPlatform, CLibraryUtils.ForceInt(EditorCriteriaPlatform.TransactionID, 0), saveComment);
                    // The archive is saved with an empty comment string of its own, inside the
                    // same cnnTx as the row save.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // Commit comes only after both writes. A failure in the save or the archive goes
                // to the catch and undoes both.
                cnnTx.Commit();
                return EditorCriteriaPlatform;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // The exception is thrown again after rollback, so callers always learn that the
                // save failed.
                throw ex;
            }
            finally
            {
                // The finally block closes cnnTx whether the save committed or rolled back.
                cnnTx.Close();
            }
        }
        #endregion

        #region Delete methods

        /// <summary>
        /// Delete function that deletes the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Delete call</param>
        /// <param name="appSettings">Application-level settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to delete.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform)
        {
            Delete(AuthUserID, appSettings, EditorCriteriaPlatform, null);
        }

        /// <summary>
        /// Delete function that deletes the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Delete call</param>
        /// <param name="appSettings">Application-level settings</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to delete.</param>
        /// <param name="cnnTx">Connection transaction buffer object used in order to have methods 
        /// execute as a part of a single transaction.
        /// </param>
        /// <exception cref="Exception">When exception is caught while deleting from the database, it is rethrown to indicate failure.</exception>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatform EditorCriteriaPlatform, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archive while the row still exists and the entity holds its stored values. The
                // archive comment is always "Deleted"; callers cannot supply one for a delete.
                if (EditorCriteriaPlatform.ShouldArchive())
                {
                    CEArchive archive = new CEArchive(EditorCriteriaPlatform, CLibraryUtils.ForceInt(EditorCriteriaPlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // LogEntity runs before the delete and does not receive cnnTx. It is not part of
                // this method's Commit or Rollback.
                CLibraryUtils.LogEntity(appSettings, EditorCriteriaPlatform, @"Deleted\");
                // The archive log uses cnnTx, so it succeeds or fails together with the archive
                // and the delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaPlatform, @"Deleted\", true, cnnTx);

                CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
                // The delete runs last. An exception in archiving or logging stops the method
                // before the row is touched.
                da.Delete(AuthUserID, EditorCriteriaPlatform, cnnTx);
                // One commit covers the archive entry and the delete together.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                // The exception is thrown again after rollback, so the caller sees the failure.
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }



        /// <summary>
        /// Delete function that deletes the passed-in <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatforms</see>
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Delete call</param>
        /// <param name="appSettings">Application-level settings</param>
        /// <param name="editorCriteriaPlatforms">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object to delete.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatforms EditorCriteriaPlatforms)
        {
            Delete(AuthUserID, appSettings, EditorCriteriaPlatforms, null);
        }

        /// <summary>
        /// Delete function that deletes the passed-in <see cref="CEEditorCriteriaPlatforms">CEEditorCriteriaPlatforms</see> object
        /// </summary>
        /// <param name="AuthUserID">Authenticated User making the Delete call</param>
        /// <param name="appSettings">Application-level settings</param>
        /// <param name="editorCriteriaPlatforms">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatforms">CEEditorCriteriaPlatforms</see> object to delete.</param>
        /// <param name="cnnTx">Connection transaction buffer object used in order 
        /// to have methods execute as a part of a single transaction.
        /// </param>
        /// <exception cref="Exception">When exception is caught while deleting from the database, it is rethrown to indicate failure.</exception>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorCriteriaPlatforms EditorCriteriaPlatforms, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged in turn, all inside one transaction. An
                // exception on any item rolls back the archives already saved for earlier items,
                // and nothing is deleted.
                foreach (var EditorCriteriaPlatform in EditorCriteriaPlatforms)
                {
                    // ShouldArchive is checked per item, so a list can mix archived and unarchived
                    // items. Logging below runs for every item either way.
                    if (EditorCriteriaPlatform.ShouldArchive())
                    {
                        CEArchive archive = new CEArchive(EditorCriteriaPlatform, CLibraryUtils.ForceInt(EditorCriteriaPlatform.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }

                    CLibraryUtils.LogEntity(appSettings, EditorCriteriaPlatform, @"Deleted\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorCriteriaPlatform, @"Deleted\", true, cnnTx);
                }

                // After every item has been archived and logged, the whole list is deleted in one
                // data-layer call. With an empty list the loop does nothing, but this call still
                // runs.
                CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
                da.Delete(AuthUserID, EditorCriteriaPlatforms, cnnTx);
                // A single commit covers the whole list, so the items are deleted together or not
                // at all.
                cnnTx.Commit();
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // The finally block closes cnnTx after commit or rollback, including when an item
                // in the loop threw.
                cnnTx.Close();
            }
        }
        #endregion

        #region GetByPrimaryKey methods


        /// <summary>
        /// GetByPrimaryKey method that returns a <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object which reflects the persisted information for the specified primary key.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making the call</param>
        /// <param name="EditorCriteria_ID">EditorCriteria_ID - PK field member.</param>
        /// <param name="Platform_ID">Platform_ID - PK field member.</param>
        /// <returns><B>otEditorCriteriaPlatform</B> object that reflects the persisted information for the specified primary key.</returns>
        public virtual CEEditorCriteriaPlatform GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            CEEditorCriteriaPlatform EditorCriteriaPlatform = da.GetByPrimaryKey(AuthUserID, EditorCriteria_ID, Platform_ID);
            return EditorCriteriaPlatform;
        }

        /// <summary>
        /// GetByPrimaryKey method that returns a <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object that reflects the persisted information for the specified primary key.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making the call</param>
        /// <param name="EditorCriteria_ID">EditorCriteria_ID - PK field member.</param>
        /// <param name="Platform_ID">Platform_ID - PK field member.</param>
        /// <param name="Deep_Load">Boolean value which determines whether to deep load all children<see cref="Base.Business.Entities.CEEditorCriteriaPlatform">Entity Objects</see>
        /// <returns><B>otEditorCriteriaPlatform</B> object that reflects the persisted information for the specified primary key.</returns>
        public virtual CEEditorCriteriaPlatform GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID, bool Deep_Load)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The call is the same as in the overload without Deep_Load. The flag is not passed
            // on.
            CEEditorCriteriaPlatform EditorCriteriaPlatform = da.GetByPrimaryKey(AuthUserID, EditorCriteria_ID, Platform_ID);

            return EditorCriteriaPlatform;
        }        

        /// <summary>
        /// GetByEditorCriteriaID method that returns a <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object that reflects the persisted information for the specified foreign key.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making the call</param>
        /// <param name="EditorCriteria_ID">EditorCriteria_ID Reference key.</param>
        /// <param name="Platform_ID">Platform_ID Reference key.</param>
        /// <returns><B>CEEditorCriteriaPlatforms</B> object that reflects the persisted information for the specified foreign key</returns>
        public virtual CEEditorCriteriaPlatforms GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // Both keys go to the data layer as given. How they filter the list is decided there.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetByForeignKey(AuthUserID, EditorCriteria_ID, Platform_ID);
            return EditorCriteriaPlatforms;
        }

        /// <summary>
        /// GetByEditorCriteriaID method that returns a <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object that reflects the persisted information for the specified foreign key.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making the call</param>
        /// <param name="EditorCriteria_ID">EditorCriteria_ID Reference key.</param>
        /// <param name="Platform_ID">Platform_ID Reference key.</param>
        /// <param name="SortColumn">The <see cref="Base.Business.Entities.enColEditorCriteriaPlatform">Column enumeration</see> that will be used as the key to sort the results.</param>
        /// <param name="SortAscending">Whether to sort in ascending order (if false, will sort in descending order).</param>
        /// <param name="PageSize">Number of records to return in each page.</param>
        /// <param name="PageNum">Page from the result set to be returned (used in conjunction with PageSize for paging).</param>
        /// <returns><B>CEEditorCriteriaPlatforms</B> object that reflects the persisted information for the specified foreign key</returns>
        public virtual CEEditorCriteriaPlatforms GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID, enColEditorCriteriaPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // Sort column, direction, page size and page number pass through unchanged. Ranges
            // such as a zero page size are left to the data layer.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetByForeignKey(AuthUserID, EditorCriteria_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);
            return EditorCriteriaPlatforms;
        }

        #endregion

        #region GetSearch methods


        /// <summary>
        /// GetSearchByForeignKey method that returns a listed reflect that NOT ALL fields will be populated
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="EditorCriteria_ID"></param>
        /// <param name="Platform_ID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        /// <param name="SortColumn"></param>
        /// <param name="SortAscending"></param>
        public virtual CEEditorCriteriaPlatforms GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID, String Keyword, int PageSize, int PageNum, enColEditorCriteriaPlatform SortColumn, bool SortAscending)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // Keyword, PageSize and PageNum come before SortColumn and SortAscending here. This is
            // the reverse of the paged GetByForeignKey, so callers must watch the argument order.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetSearchByForeignKey(AuthUserID, EditorCriteria_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
            return EditorCriteriaPlatforms;
        }

        /// <summary>
        /// GetAll method that returns a listed reflect that NOT ALL fields will be populated
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making the call</param>
        /// <returns>Collection of objects</returns>
        public virtual CEEditorCriteriaPlatforms GetAll(int AuthUserID)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The whole set comes back with no paging or filtering. Fields may be only partly
            // filled, as the summary says.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetAll(AuthUserID);

            return EditorCriteriaPlatforms;
        }

        /// <summary>
        /// GetSearch method that returns a listed reflect that NOT ALL fields will be populated
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageNum"></param>
        public virtual CEEditorCriteriaPlatforms GetSearch(int AuthUserID, String Keyword, int PageSize, int PageNum)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // Keyword and paging values go to the data layer unchanged. Empty or null keywords are
            // handled there.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
            return EditorCriteriaPlatforms;
        }

        /// <summary>
        /// GetSearchTop method that returns a listed reflect that NOT ALL fields will be populated
        /// </summary>
        /// <param name="AuthUserID"></param>
        /// <param name="Keyword"></param>
        /// <param name="TopNum"></param>
        public virtual CEEditorCriteriaPlatforms GetSearchTop(int AuthUserID, String Keyword, int TopNum)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // TopNum limits the count in the data layer. No check is made here.
            CEEditorCriteriaPlatforms EditorCriteriaPlatforms = da.GetSearchTop(AuthUserID, Keyword, TopNum);
            return EditorCriteriaPlatforms;
        }

        #endregion

        #region Validation methods

        /// <summary>
        /// Validate method that ensures that all passed-in property values for a 
        /// <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> 
        /// object respect some business rule and do not violate them.
        /// </summary>
        /// <param name="AuthUserID">Authenticated User calling the finction</param>
        /// <param name="editorCriteriaPlatform">The <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object that needs validating.</param>
        /// <returns><see cref="Welravia.Library.Entities.CValidationResult">CValidationResult</see> detailing invalid fields.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEEditorCriteriaPlatform EditorCriteriaPlatform)
        {
            // No rules are added, so the result always holds no entries from this class.
            CValidationResult validate = new CValidationResult();

            return validate;
        }
        #endregion

        #region PerformActionSingle methods

        /// <summary>
        /// PerformActionSingle method that receives an <see cref="Welravia.Library.Entities.IServiceActionSingle">Action</see> object, performs
        /// that action to an object and returns the results. This is usually used to make calls to
        /// URI requests from Android, iPhone, BlackBerry, and Windows Phone 7 platforms to records in the db.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making calls to this method.</param>
        /// <param name="appSettings">The application settings, i.e. definition as to whether the request the is local or on the cloud</param>
        /// <param name="action"><see cref="Welravia.Library.Entities.IServiceActionSingle">Action</see> object, performs that action to an object and returns the results.</param>
        /// <returns>the return object of this function is an <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object, because all actions are limited
        /// to operate on single <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> objects.</returns>
        public virtual CEEditorCriteriaPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Default implementation defers to accessor
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The action goes to the data layer unchanged; appSettings is not passed on.
            return da.PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// PerformActionMultiple method that receives an <see cref="Welravia.Library.Entities.IServiceActionMultiple">Action</see> object, performs
        /// that action to an object and returns the results. This is usually used to make calls to
        /// URI requests from Android, iPhone, BlackBerry, and Windows Phone 7 platforms to records in the db.
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User making calls to this method.</param>
        /// <param name="appSettings">The application settings, i.e. definition as to whether the request the is local or on the cloud</param>
        /// <param name="action"><see cref="Welravia.Library.Entities.IServiceActionMultiple">Action</see> object, performs that action to an object and returns the results.</param>
        /// <returns>the return object of this function is an <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> object, because all actions are limited
        /// to operate on single <see cref="Base.Business.Entities.CEEditorCriteriaPlatform">CEEditorCriteriaPlatform</see> objects.</returns>
        public virtual CEEditorCriteriaPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The action goes to the data layer unchanged, and a list is returned.
            return da.PerformActionMultiple(AuthUserID, action);
        }


        /// <summary>
        /// Perform custom action for single
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User hitting this accessor method</param>
        /// <param name="appSettings">The application settings</param>
        /// <param name="action">The action object defining the single action to be performed.</param>
        /// <returns>CEntityBase</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // Default implementation defers to accessor
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // This overload takes no transaction, so the data layer runs the action without a
            // caller's cnnTx.
            return da.PerformActionSingleCustom(AuthUserID, action);
        }


        /// <summary>
        /// Perform custom action for multiple
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User hitting this accessor method</param>
        /// <param name="appSettings">The application settings</param>
        /// <param name="action">The action object defining the multiple action to be performed</param>
        /// <returns>CEntityArrayReturn</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // This overload takes no transaction, so the data layer runs the action without a
            // caller's cnnTx.
            return da.PerformActionMultipleCustom(AuthUserID, action);
        }

        /// <summary>
        /// Perform custom action for single
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User hitting this accessor method</param>
        /// <param name="appSettings">The application settings</param>
        /// <param name="action">The action object defining the single action to be performed.</param>
        /// <param name="cnnTx">The cnnTx.</param>
        /// <returns>CEntityBase</returns>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            // Default implementation defers to accessor
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The caller's cnnTx is passed through. Commit, rollback and close stay with the
            // caller, since this method does none of them.
            return da.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }


        /// <summary>
        /// Perform custom action for multiple
        /// </summary>
        /// <param name="AuthUserID">The Authenticated User hitting this accessor method</param>
        /// <param name="appSettings">The application settings</param>
        /// <param name="action">The action object defining the multiple action to be performed</param>
        /// <param name="cnnTx">The cnnTx.</param>
        /// <returns>CEntityArrayReturn</returns>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            CDAEditorCriteriaPlatform da = new CDAEditorCriteriaPlatform();
            // The caller's cnnTx is passed through. Commit, rollback and close stay with the
            // caller, since this method does none of them.
            return da.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }
}
