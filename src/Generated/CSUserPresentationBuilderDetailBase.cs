using System;
using System.Data.SqlClient;

using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Business.Service;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;


namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Service for user presentation builder detail records. Writes are wrapped in a transaction,
    /// while reads and actions go straight to CDAUserPresentationBuilderDetail with no transaction
    /// handling here.
    /// </summary>
    public class CSUserPresentationBuilderDetailBase
    {


        /// <summary>
        /// Save UserPresentationBuilderDetail to data system converting if necessary to update and insert
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="UserPresentationBuilderDetail">UserPresentationBuilderDetail object being saved to the Data System</param>
        /// <param name="saveComment">User supplied reason for creating an archived copy</param>
        /// <param name="cnnTx">Connnection transaction to use when doing nested services and or the services uses nested services</param>
        /// <returns>UserPresentationBuilderDetail with primary key and any other data base generated fields updated.</returns>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail, string saveComment)
        {
            // The convenience overloads all end in the full overload. A missing transaction is
            // passed as null and deepSave defaults to false.
            return this.Save(AuthUserID, appSettings, UserPresentationBuilderDetail, saveComment, null, false);
        }
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, UserPresentationBuilderDetail, saveComment, null, deepSave);
        }
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, UserPresentationBuilderDetail, saveComment, cnnTx, false);
        }
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every step below uses the object GetConnectionTx returns. This method commits or
            // rolls it back and always closes it in finally, even when the caller supplied cnnTx,
            // so a caller cannot go on using that transaction after this returns.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // The save runs first so that the archive copy is built from the saved entity.
                // That entity carries the values the database generated, including its
                // TransactionID.
                CEUserPresentationBuilderDetail SavedUserPresentationBuilderDetail = new CDAUserPresentationBuilderDetail().Save(AuthUserID, UserPresentationBuilderDetail, cnnTx);

                // if the entity has support for archiving do the save
                if (SavedUserPresentationBuilderDetail.ShouldArchive())
                {
                    // The archive is tied to the saved entity's TransactionID, forced to an int.
                    // The user's saveComment is the archive reason, and CSArchive.Save receives an
                    // empty comment.
                    CEArchive Archive = new CEArchive(SavedUserPresentationBuilderDetail, CLibraryUtils.ForceInt(SavedUserPresentationBuilderDetail.TransactionID), saveComment);
                    // The archive uses the same cnnTx, so if archiving fails, the catch block also
                    // rolls back the entity save.
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }


                // Commit runs only after both the entity write and any archive write have
                // succeeded. A throw from either one skips it.
                cnnTx.Commit();

                // The returned entity is the one from the data layer, not the argument passed in.
                return SavedUserPresentationBuilderDetail;
            }
            catch (Exception ex)
            {
                // On any failure the whole unit is rolled back and the exception is passed back to
                // the caller.
                cnnTx.Rollback();
                throw ex; 
            }
            finally 
            {
                // Close runs on the success path and on the failure path alike.
                cnnTx.Close();
            }
            
        }
        /// <summary>
        /// Delete UserPresentationBuilderDetail from data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="UserPresentationBuilderDetail">UserPresentationBuilderDetail object being deleted from the Data System</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail)
        {
            // The single-entity delete without a transaction passes null for cnnTx.
            this.Delete(AuthUserID, appSettings, UserPresentationBuilderDetail, null);
        }
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail, CConnectionTx cnnTx)
        {
            // This follows the same transaction ownership as Save: commit or rollback, then always
            // close.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // if the entity has support for archiving do the delete archive
                if (UserPresentationBuilderDetail.ShouldArchive())
                {
                    // The archive is written before the delete while the record still exists, with
                    // the fixed reason "Deleted".
                    CEArchive Archive = new CEArchive(UserPresentationBuilderDetail, CLibraryUtils.ForceInt(UserPresentationBuilderDetail.TransactionID), "Deleted");
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }

                // The entity is logged under the "Deleted\\" location before the row is removed.
                // LogEntity takes no cnnTx, so a later rollback does not undo this log.
                CLibraryUtils.LogEntity(appSettings, UserPresentationBuilderDetail, "Deleted\\");
                // LogArchives does get cnnTx, so it takes part in the same transaction as the
                // delete.
                new CSArchive().LogArchives(AuthUserID, appSettings, UserPresentationBuilderDetail, "Deleted\\", true, cnnTx);

                // The actual delete is last. Its failure rolls back the archive written above.
                new CDAUserPresentationBuilderDetail().Delete(AuthUserID, UserPresentationBuilderDetail, cnnTx);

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


        /// <summary>
        /// Delete UserPresentationBuilderDetail from data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="UserPresentationBuilderDetails">UserPresentationBuilderDetails collection of objects being deleted from the Data System</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetails UserPresentationBuilderDetails)
        {
            // The collection delete without a transaction passes null for cnnTx.
            this.Delete(AuthUserID, appSettings, UserPresentationBuilderDetails, null);
        }
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEUserPresentationBuilderDetails UserPresentationBuilderDetails, CConnectionTx cnnTx)
        {
            // All items share one transaction, so either every archive and the bulk delete commit
            // together or none of them do.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {

                // Archiving and logging are done one item at a time. The delete itself is a single
                // call for the whole collection after the loop. An empty collection skips the loop
                // and still reaches the delete call and the commit.
                foreach (CEUserPresentationBuilderDetail UserPresentationBuilderDetail in UserPresentationBuilderDetails)
                {
                    // if the entity has support for archiving do the delete archive
                    if (UserPresentationBuilderDetail.ShouldArchive())
                    {
                        // Each item is archived with its own TransactionID and the reason
                        // "Deleted".
                        CEArchive Archive = new CEArchive(UserPresentationBuilderDetail, CLibraryUtils.ForceInt(UserPresentationBuilderDetail.TransactionID), "Deleted");
                        Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                    }

                    // Logs are written per item before any row is removed. A failure on a later
                    // item still leaves the logs of earlier items, because LogEntity does not use
                    // cnnTx.
                    CLibraryUtils.LogEntity(appSettings, UserPresentationBuilderDetail, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, UserPresentationBuilderDetail, "Deleted\\", true, cnnTx);
                }

                // The delete comes after every item has been archived and logged, so a failure
                // there rolls back all the archives.
                new CDAUserPresentationBuilderDetail().Delete(AuthUserID, UserPresentationBuilderDetails, cnnTx);

                // Commit is reached only if every item and the bulk delete succeeded.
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
        /// <summary>
        /// Get UserPresentationBuilderDetail from data system by its primary key
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Mapping_User_ID">Value of primary key field</param>
        /// <returns>UserPresentationBuilderDetail object matching primary key values, null if not found</returns>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail GetByPrimaryKey(int AuthUserID, string Mapping_User_ID)
        {
        
            // The key is a string. The data layer returns null when no row matches.
            return new CDAUserPresentationBuilderDetail().GetByPrimaryKey(AuthUserID, Mapping_User_ID);
        }


	    public virtual Base.Business.Entities.CEUserPresentationBuilderDetail GetByPrimaryKey(int AuthUserID, string Mapping_User_ID, bool Deep_Load)
        {
            // Deep_Load is not passed on, so this returns the same result as the two-argument
            // overload.
            return new CDAUserPresentationBuilderDetail().GetByPrimaryKey(AuthUserID, Mapping_User_ID);
        

        }



        /// <summary>
        /// Performs a by Foreign Key search on the given Datasource
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="User_ID">Value of filerelation field being used to search</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetByForeignKey(int AuthUserID, int User_ID)
        {
            
            
            // This passes NoSortOrder, ascending, and page size and page number 0. By the paging
            // comment, a page size of 0 means unpaged.
            return new CDAUserPresentationBuilderDetail().GetByForeignKey(AuthUserID, User_ID, Base.Business.Entities.enColUserPresentationBuilderDetail.NoSortOrder, true, 0, 0);


        }

        /// <summary>
        /// Performs a by Foreign Key search on the given Datasource with the ability to sort and page
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="User_ID">Value of filerelation field being used to search</param>
        /// <param name="SortColumn">Column that will be sorted on</param>
        /// <param name="SortAscending">Sort direction</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetByForeignKey(int AuthUserID, int User_ID, Base.Business.Entities.enColUserPresentationBuilderDetail SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            
            
            // Sort and page values are passed through unchanged to the data layer.
            return new CDAUserPresentationBuilderDetail().GetByForeignKey(AuthUserID, User_ID, SortColumn, SortAscending, PageSize, PageNum);


        }


        /// <summary>
        /// Performs a by Foreign Key search plus a keyword search on the given Datasource Entity
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="User_ID">Value of filerelation field being used to search</param>
        /// <param name="Keyword">Keyword search implemented by specific Data Source Entities being used for this search</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        /// <param name="SortColumn">Column that will be sorted on</param>
        /// <param name="SortAscending">Sort direction</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColUserPresentationBuilderDetail SortColumn, bool SortAscending)
        {
            
            
            // The order of Keyword, PageSize, PageNum, SortColumn and SortAscending here differs
            // from GetByForeignKey. Keep it when calling the data layer.
            return new CDAUserPresentationBuilderDetail().GetSearchByForeignKey(AuthUserID, User_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);


        }


        /// <summary>
        /// Get All UserPresentationBuilderDetail objects in a given data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetAll(int AuthUserID)
        {
        
            // All rows are returned with no paging.
            return new CDAUserPresentationBuilderDetail().GetAll(AuthUserID);
        }

        /// <summary>
        /// Performs a keyword search on the given Datasource Entity
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Keyword">Keyword search implemented by specific Data Source Entities being used for this search</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
        
            // Paging follows the PageSize and PageNum rules described above. No sort is given.
            return new CDAUserPresentationBuilderDetail().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Performs a keyword search on the given Datasource Entity and returns just the top number of objects requested
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Keyword">Keyword search implemented by each specific Data Source Business Entities being used for this search</param>
        /// <param name="TopNum">Number of rows to return (uses SQL SERVER TOP N)</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
        
            // TopNum limits the rows returned.
            return new CDAUserPresentationBuilderDetail().GetSearchTop(AuthUserID, Keyword, TopNum);
        }


        /// <summary>
        /// Validates UserPresentationBuilderDetail and returns a CValidationResult object
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="UserPresentationBuilderDetail">UserPresentationBuilderDetail to be validated</param>
        public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEUserPresentationBuilderDetail UserPresentationBuilderDetail)
        {
            
            // A new result is returned with nothing added, whatever entity is passed.
            CValidationResult  vr = new CValidationResult ();

            return vr ;


        }

        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetail PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // No transaction is used, and appSettings is not passed on.
            return new CDAUserPresentationBuilderDetail().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Base.Business.Entities.CEUserPresentationBuilderDetails PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // No transaction is used, and appSettings is not passed on.
            return new CDAUserPresentationBuilderDetail().PerformActionMultiple(AuthUserID, action);
        }


        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Passes null for the transaction to the data layer.
            return new CDAUserPresentationBuilderDetail().PerformActionSingleCustom(AuthUserID, action, null);
        }


        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Passes null for the transaction to the data layer.
            return new CDAUserPresentationBuilderDetail().PerformActionMultipleCustom(AuthUserID, action, null);
        }



        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is passed through. It is neither committed nor closed here,
            // unlike in Save and Delete.
            return new CDAUserPresentationBuilderDetail().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is passed through and is not committed or closed here.
            return new CDAUserPresentationBuilderDetail().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }




    }

}
