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
    /// Service for external presentation records. Writes are wrapped in a transaction, while reads
    /// and actions go straight to CDAExternalPresentation.
    /// </summary>
    public class CSExternalPresentationBase
    {


        /// <summary>
        /// Save ExternalPresentation to data system converting if necessary to update and insert
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="ExternalPresentation">ExternalPresentation object being saved to the Data System</param>
        /// <param name="saveComment">User supplied reason for creating an archived copy</param>
        /// <param name="cnnTx">Connnection transaction to use when doing nested services and or the services uses nested services</param>
        /// <returns>ExternalPresentation with primary key and any other data base generated fields updated.</returns>
        public virtual Base.Business.Entities.CEExternalPresentation Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation, string saveComment)
        {
            // The convenience overloads all end in the full overload. A missing transaction is
            // null and deepSave defaults to false.
            return this.Save(AuthUserID, appSettings, ExternalPresentation, saveComment, null, false);
        }
        public virtual Base.Business.Entities.CEExternalPresentation Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, ExternalPresentation, saveComment, null, deepSave);
        }
        public virtual Base.Business.Entities.CEExternalPresentation Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation, string saveComment, CConnectionTx cnnTx)
        {
            return this.Save(AuthUserID, appSettings, ExternalPresentation, saveComment, cnnTx, false);
        }
        public virtual Base.Business.Entities.CEExternalPresentation Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Every step uses the object GetConnectionTx returns. This method commits or rolls it
            // back and always closes it in finally, including a cnnTx the caller supplied.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // The save runs first so the archive copy carries the values the database
                // generated, including TransactionID.
                CEExternalPresentation SavedExternalPresentation = new CDAExternalPresentation().Save(AuthUserID, ExternalPresentation, cnnTx);

                // if the entity has support for archiving do the save
                if (SavedExternalPresentation.ShouldArchive())
                {
                    // The archive is keyed to the saved entity's TransactionID, forced to an int.
                    // saveComment is the archive reason, and CSArchive.Save gets an empty comment.
                    CEArchive Archive = new CEArchive(SavedExternalPresentation, CLibraryUtils.ForceInt(SavedExternalPresentation.TransactionID), saveComment);
                    // Archiving shares cnnTx, so its failure rolls back the entity save.
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }


                // Commit runs only after the save and any archive have both succeeded.
                cnnTx.Commit();

                // The entity returned by the data layer is handed back, not the argument.
                return SavedExternalPresentation;
            }
            catch (Exception ex)
            {
                // Any failure rolls back all writes, and the exception goes back to the caller.
                cnnTx.Rollback();
                throw ex; 
            }
            finally 
            {
                // Close always runs.
                cnnTx.Close();
            }
            
        }
        /// <summary>
        /// Delete ExternalPresentation from data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="ExternalPresentation">ExternalPresentation object being deleted from the Data System</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation)
        {
            // The single-entity delete without a transaction passes null.
            this.Delete(AuthUserID, appSettings, ExternalPresentation, null);
        }
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentation ExternalPresentation, CConnectionTx cnnTx)
        {
            // Same transaction ownership as Save: commit or rollback, then always close.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // if the entity has support for archiving do the delete archive
                if (ExternalPresentation.ShouldArchive())
                {
                    // The archive is written before the delete while the record still exists, with
                    // the reason "Deleted".
                    CEArchive Archive = new CEArchive(ExternalPresentation, CLibraryUtils.ForceInt(ExternalPresentation.TransactionID), "Deleted");
                    Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                }

                // The entity is logged under "Deleted\\" before removal. This log takes no cnnTx,
                // so a rollback does not undo it.
                CLibraryUtils.LogEntity(appSettings, ExternalPresentation, "Deleted\\");
                // LogArchives uses cnnTx and so takes part in the delete's transaction.
                new CSArchive().LogArchives(AuthUserID, appSettings, ExternalPresentation, "Deleted\\", true, cnnTx);

                // The delete runs last. Its failure rolls back the archive above.
                new CDAExternalPresentation().Delete(AuthUserID, ExternalPresentation, cnnTx);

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
        /// Delete ExternalPresentation from data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="ExternalPresentations">ExternalPresentations collection of objects being deleted from the Data System</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentations ExternalPresentations)
        {
            // The collection delete without a transaction passes null.
            this.Delete(AuthUserID, appSettings, ExternalPresentations, null);
        }
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEExternalPresentations ExternalPresentations, CConnectionTx cnnTx)
        {
            // One transaction covers every item, so all archives and the bulk delete commit
            // together or not at all.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {

                // Archiving and logging happen per item, and the delete is one call for the whole
                // collection afterwards. An empty collection skips the loop and still calls delete
                // and commit.
                foreach (CEExternalPresentation ExternalPresentation in ExternalPresentations)
                {
                    // if the entity has support for archiving do the delete archive
                    if (ExternalPresentation.ShouldArchive())
                    {
                        // Each item is archived with its own TransactionID and the reason
                        // "Deleted".
                        CEArchive Archive = new CEArchive(ExternalPresentation, CLibraryUtils.ForceInt(ExternalPresentation.TransactionID), "Deleted");
                        Archive = new CSArchive().Save(AuthUserID, Archive, "", cnnTx);
                    }

                    // Logs for earlier items remain if a later item fails, since LogEntity does
                    // not use cnnTx.
                    CLibraryUtils.LogEntity(appSettings, ExternalPresentation, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, ExternalPresentation, "Deleted\\", true, cnnTx);
                }

                // The bulk delete runs after every item is archived and logged. Its failure rolls
                // back all archives.
                new CDAExternalPresentation().Delete(AuthUserID, ExternalPresentations, cnnTx);

                // Commit is reached only if every step succeeded.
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
        /// Get ExternalPresentation from data system by its primary key
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Presentation_ID">Value of primary key field</param>
        /// <returns>ExternalPresentation object matching primary key values, null if not found</returns>
        public virtual Base.Business.Entities.CEExternalPresentation GetByPrimaryKey(int AuthUserID, int Presentation_ID)
        {
        
            // The key is an int. The data layer returns null when no row matches.
            return new CDAExternalPresentation().GetByPrimaryKey(AuthUserID, Presentation_ID);
        }


	    /// <summary>
	    /// Deep_Load is not passed on, so this returns the same result as the two-argument
	    /// overload.
	    /// </summary>
	    public virtual Base.Business.Entities.CEExternalPresentation GetByPrimaryKey(int AuthUserID, int Presentation_ID, bool Deep_Load)
        {
            return new CDAExternalPresentation().GetByPrimaryKey(AuthUserID, Presentation_ID);
        

        }



        /// <summary>
        /// Performs a by Foreign Key search on the given Datasource
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="FilterHasVersions">Value of filerelation field being used to search</param>
        /// <param name="IsActive">Value of filerelation field being used to search</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetByForeignKey(int AuthUserID, int FilterHasVersions, int IsActive)
        {
            
            
            // This passes NoSortOrder, ascending, and page size and page number 0, which by the
            // paging comment means unpaged.
            return new CDAExternalPresentation().GetByForeignKey(AuthUserID, FilterHasVersions, IsActive, Base.Business.Entities.enColExternalPresentation.NoSortOrder, true, 0, 0);


        }

        /// <summary>
        /// Performs a by Foreign Key search on the given Datasource with the ability to sort and page
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="FilterHasVersions">Value of filerelation field being used to search</param>
        /// <param name="IsActive">Value of filerelation field being used to search</param>
        /// <param name="SortColumn">Column that will be sorted on</param>
        /// <param name="SortAscending">Sort direction</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetByForeignKey(int AuthUserID, int FilterHasVersions, int IsActive, Base.Business.Entities.enColExternalPresentation SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            
            
            // Both filter values, the sort and the paging are passed through unchanged.
            return new CDAExternalPresentation().GetByForeignKey(AuthUserID, FilterHasVersions, IsActive, SortColumn, SortAscending, PageSize, PageNum);


        }


        /// <summary>
        /// Performs a by Foreign Key search plus a keyword search on the given Datasource Entity
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="FilterHasVersions">Value of filerelation field being used to search</param>
        /// <param name="IsActive">Value of filerelation field being used to search</param>
        /// <param name="Keyword">Keyword search implemented by specific Data Source Entities being used for this search</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        /// <param name="SortColumn">Column that will be sorted on</param>
        /// <param name="SortAscending">Sort direction</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetSearchByForeignKey(int AuthUserID, int FilterHasVersions, int IsActive, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColExternalPresentation SortColumn, bool SortAscending)
        {
            
            
            // The parameter order here differs from GetByForeignKey: Keyword and paging come
            // before the sort. Keep it when calling the data layer.
            return new CDAExternalPresentation().GetSearchByForeignKey(AuthUserID, FilterHasVersions, IsActive, Keyword, PageSize, PageNum, SortColumn, SortAscending);


        }


        /// <summary>
        /// Get All ExternalPresentation objects in a given data system
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetAll(int AuthUserID)
        {
        
            // All rows are returned with no paging.
            return new CDAExternalPresentation().GetAll(AuthUserID);
        }



        /// <summary>
        /// Performs a keyword search on the given Datasource Entity
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Keyword">Keyword search implemented by specific Data Source Entities being used for this search</param>
        /// <param name="PageSize">Number of Rows to return per page, RecordCount will return the number of rows that would have been returned if PageSize was set to 0</param>
        /// <param name="PageNum">Page to return for the given PageSize</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
        
            // Paging follows the PageSize and PageNum rules described above. No sort is given.
            return new CDAExternalPresentation().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        /// <summary>
        /// Performs a keyword search on the given Datasource Entity and returns just the top number of objects requested
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="Keyword">Keyword search implemented by each specific Data Source Business Entities being used for this search</param>
        /// <param name="TopNum">Number of rows to return (uses SQL SERVER TOP N)</param>
        public virtual Base.Business.Entities.CEExternalPresentations GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
        
            // TopNum limits the rows returned.
            return new CDAExternalPresentation().GetSearchTop(AuthUserID, Keyword, TopNum);
        }


        /// <summary>
        /// Validates ExternalPresentation and returns a CValidationResult object
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="ExternalPresentation">ExternalPresentation to be validated</param>
        public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CEExternalPresentation ExternalPresentation)
        {
            
            // A new result is returned with nothing added, for any entity passed.
            CValidationResult  vr = new CValidationResult ();

            return vr ;


        }

        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Base.Business.Entities.CEExternalPresentation PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // No transaction is used, and appSettings is not passed on.
            return new CDAExternalPresentation().PerformActionSingle(AuthUserID, action);
        }

        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Base.Business.Entities.CEExternalPresentations PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // No transaction is used, and appSettings is not passed on.
            return new CDAExternalPresentation().PerformActionMultiple(AuthUserID, action);
        }


        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Passes null for the transaction to the data layer.
            return new CDAExternalPresentation().PerformActionSingleCustom(AuthUserID, action, null);
        }


        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Passes null for the transaction to the data layer.
            return new CDAExternalPresentation().PerformActionMultipleCustom(AuthUserID, action, null);
        }



        /// <summary>
        /// Performs the given action on a single item
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is passed through and is not committed or closed here.
            return new CDAExternalPresentation().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        /// <summary>
        /// Performs the given action on a multiple items
        /// </summary>
        /// <param name="AuthUserID">User id sent for authorization and security</param>
        /// <param name="action">CServiceAction to be performed</param>
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // The caller's cnnTx is passed through and is not committed or closed here.
            return new CDAExternalPresentation().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }




    }

}
