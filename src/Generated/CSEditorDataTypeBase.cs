/*
 * Service layer for CEEditorDataType entities that sits in front of CDAEditorDataType. Every
 * method builds a new data-access object for each call and forwards to it, so the class keeps no
 * state between calls. Save and Delete add transaction handling on top. Each gets a CConnectionTx
 * and writes through the data layer, adding archive and log entries on that same transaction. It
 * then commits, or rolls back and rethrows on any exception, and closes the transaction in every
 * case. The other methods are plain pass-throughs with no commit or rollback of their own.
 */
using System;
using Welravia.Web.Utils;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Base.Business.Entities.Generated;

namespace Base.Business.Service.Generated
{
    /// <summary>
    /// Every member is virtual, so a subclass can replace any single step, such as Validate or the
    /// full Save, while the other members keep forwarding to the data layer.
    /// </summary>
    public class CSEditorDataTypeBase
    {
        /// <summary>
        /// The shortest Save passes null for the transaction and false for the flag, so all the
        /// work happens in the six-argument Save.
        /// </summary>
        public virtual CEEditorDataType Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEEditorDataType EditorDataType, 
		                   string saveComment)
        {
			return Save(   AuthUserID, 
                           appSettings,
                           EditorDataType, 
		                   saveComment, 
                           null, 
                           false);
        }

        /// <summary>
        /// Lets the caller choose the flag, but the transaction argument is still null.
        /// </summary>
        public virtual CEEditorDataType Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEEditorDataType EditorDataType, 
		                   string saveComment, 
                           bool deepSave)
        {
			return Save(   AuthUserID, 
                           appSettings,
                           EditorDataType, 
		                   saveComment, 
                           null, 
                           deepSave);
        }

        /// <summary>
        /// Takes a caller-supplied CConnectionTx with the flag left false. The full Save calls
        /// Commit and Close on whatever GetConnectionTx returns for it, so the save is finished
        /// before this call returns.
        /// </summary>
        public virtual CEEditorDataType Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEEditorDataType EditorDataType, 
		                   string saveComment, 
                           CConnectionTx cnnTx)
        {
            return Save(   AuthUserID, 
                           appSettings,
                           EditorDataType, 
		                   saveComment, 
                           cnnTx, 
                           false);
        }

        public virtual CEEditorDataType Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEEditorDataType EditorDataType, 
		                   string saveComment, 
                           CConnectionTx cnnTx, 
                           bool deepSave)
        {
			// The returned object replaces the parameter. Every later step uses it, including the
			// archive save, so all writes in this method share one transaction.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
            try 
            {
                // Result is the entity handed back by the data layer, not the argument. The
                // archive step below therefore reads ShouldArchive and TransactionID from what the
                // data layer returned.
                CEEditorDataType Result =
                    (
                        new CDAEditorDataType().Save(
                            AuthUserID,
                            EditorDataType,
                            cnnTx
                        )
                    );
					
                // When ShouldArchive returns false, only the main write is committed and no
                // archive row is created.
                if (Result.ShouldArchive())
                {
                    // ForceInt turns TransactionID into the int the CEArchive constructor takes.
                    // The caller's saveComment becomes the archive comment, whereas Delete always
                    // uses the fixed text "Deleted".
                    CEArchive Archive = new CEArchive(Result, CLibraryUtils.ForceInt( Result.TransactionID), saveComment);
                    // The archive is saved with an empty string and the same cnnTx, so a failure
                    // here rolls back the main save as well.
                    Archive = new CSArchive().Save(	AuthUserID, 
                                                    Archive,
					                                "",
                                                    cnnTx);
                }

                // Commit is reached only after the data-layer save and the optional archive save
                // have both returned without an exception.
                cnnTx.Commit();
				
                return Result;
            }
            catch (Exception e) 
            {
                // Any exception from either write undoes everything done through cnnTx. The same
                // exception object is then thrown again, so the caller still sees the failure.
                cnnTx.Rollback();		
				
                throw e;
            }
            finally 
            {
                // Runs after Commit on success and after Rollback on failure, so the transaction
                // object is closed on every path out of the method.
                cnnTx.Close();
            }		
        }	 
		
        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEEditorDataType EditorDataType)
		{
			// Passes null for the transaction. The four-argument Delete does the commit, rollback
			// and close.
			Delete(AuthUserID, appSettings, EditorDataType, null);
        }

        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEEditorDataType EditorDataType, 
			                       CConnectionTx cnnTx)
        {
			// As in Save, the returned object replaces the parameter, and the archive, archive log
			// and delete below all run on it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {
                // The archive row is written before the data-layer Delete and on the same
                // transaction, so a failed delete also rolls back the archive.
                if (EditorDataType.ShouldArchive())
                {
                    CEArchive Archive = new CEArchive(EditorDataType, CLibraryUtils.ForceInt(EditorDataType.TransactionID), "Deleted");
                    Archive = new CSArchive().Save(AuthUserID,
                                    Archive,
				                    "",
				                    cnnTx);
                }
                
                // Both log calls get "Deleted\\", which in C# source is the text Deleted followed
                // by a single backslash.
                CLibraryUtils.LogEntity(appSettings, EditorDataType, "Deleted\\");

                new CSArchive().LogArchives(AuthUserID, appSettings, EditorDataType, "Deleted\\", true, cnnTx);
                
                // The row is removed last, so an exception from archiving or logging reaches the
                // catch before anything is deleted.
                new CDAEditorDataType().Delete(AuthUserID, EditorDataType, cnnTx);

                cnnTx.Commit();	
            }
            catch (Exception e) 
            {
                cnnTx.Rollback();
                throw e;
            }
            finally 
            {
                cnnTx.Close();
            }
        }

        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEEditorDataTypes EditorDataTypes)
        {
			// Passes null for the transaction to the four-argument batch Delete.
			Delete(AuthUserID, appSettings, EditorDataTypes, null);
        }
        
        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEEditorDataTypes EditorDataTypes, 
			                       CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {
                // Each item is archived and logged in turn. If any step throws, the loop stops,
                // the work done so far through cnnTx is rolled back and nothing is deleted.
                foreach (CEEditorDataType EditorDataType in EditorDataTypes)
                {
                    if (EditorDataType.ShouldArchive())
                    {
                        CEArchive Archive = new CEArchive(EditorDataType, CLibraryUtils.ForceInt(EditorDataType.TransactionID), "Deleted");
                        Archive = new CSArchive().Save(AuthUserID,
                                    Archive,
				                    "",
				                    cnnTx);
                    }	

                    CLibraryUtils.LogEntity(appSettings, EditorDataType, "Deleted\\");

                    new CSArchive().LogArchives(AuthUserID, appSettings, EditorDataType, "Deleted\\", true, cnnTx);
                }

                // A single data-layer call removes the whole collection after the loop. An empty
                // collection skips the loop but still reaches this call and the commit.
                new CDAEditorDataType().Delete(AuthUserID, EditorDataTypes, cnnTx);

                cnnTx.Commit();	
            }
            catch (Exception e) 
            {
                cnnTx.Rollback();		
                throw e;
            }
            finally 
            {
                cnnTx.Close();
            }
        }
        
        public virtual CEEditorDataType GetByPrimaryKey(int AuthUserID,
                                   int EditorDataType_ID)
		{
			// Forwards the single key unchanged; what comes back when no row matches is up to the
			// data layer.
			return new CDAEditorDataType().GetByPrimaryKey(AuthUserID,
                                   EditorDataType_ID);
		}
		
        public virtual CEEditorDataType GetByPrimaryKey(int AuthUserID,
                                   int EditorDataType_ID,
		                           bool Deep_Load)
		{
			return new CDAEditorDataType().GetByPrimaryKey(AuthUserID,
                                   EditorDataType_ID);
		}

        public virtual CEEditorDataTypes GetByForeignKey(int AuthUserID)
		{            
			// Default listing: the _unspecified sort column, ascending order, and 0 for both page
			// size and page number. These are the same values a caller could pass to the paged
			// overload below.
			return new CDAEditorDataType().GetByForeignKey(AuthUserID,
                                enColEditorDataType._unspecified,
                                true,
                                0,
                                0);
		}

        /// <summary>
        /// Note the argument order: sort column and direction come before page size and number
        /// here, but after them in GetSearchByForeignKey.
        /// </summary>
        public virtual CEEditorDataTypes GetByForeignKey(int AuthUserID,
                                enColEditorDataType SortColumn,
                                bool SortAscending,
                                int PageSize, 
                                int PageNum)
		{
			return new CDAEditorDataType().GetByForeignKey(AuthUserID,
                                SortColumn,
                                SortAscending,
                                PageSize,
                                PageNum);
        }

        public virtual CEEditorDataTypes GetSearchByForeignKey(int AuthUserID,
                                string Keyword,
                                int PageSize, 
                                int PageNum, 
                                enColEditorDataType SortColumn, 
                                bool SortAscending)
        {
            // Forwards Keyword, paging and sorting unchanged, in the same order this method takes
            // them.
            return new CDAEditorDataType().GetSearchByForeignKey(AuthUserID,
                                Keyword,
                                PageSize,
                                PageNum,
                                SortColumn,
                                SortAscending);
        }
        
        public virtual CEEditorDataTypes GetAll(int AuthUserID)
		{            
			return new CDAEditorDataType().GetAll(AuthUserID);
		}

        public virtual CEEditorDataTypes GetSearch(int AuthUserID,
                                                   string Keyword, 
                                                   int PageSize, 
                                                   int PageNum)
        {
            // Keyword search with paging only. No sort arguments exist in this form.
            return new CDAEditorDataType().GetSearch(AuthUserID, 
                                                                         Keyword,
                                                                         PageSize,
                                                                         PageNum);
        }

        public virtual CEEditorDataTypes GetSearchTop(int AuthUserID,
                                                   string Keyword,
                                                   int TopNum)
        {            
            // Keyword and TopNum are forwarded unchanged.
            return new CDAEditorDataType().GetSearchTop(AuthUserID,
                                                                         Keyword,
                                                                         TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, 
                                                      CEEditorDataType EditorDataType)
        {
            // Does not look at the entity and returns a new CValidationResult on every call. Save
            // and Delete in this class never call Validate.
            return new CValidationResult();
        }

        //Executes a business logic
        public virtual CEEditorDataType PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Reads and actions run without the commit, rollback and close wrapping that Save and
            // Delete use.
            return new CDAEditorDataType().PerformActionSingle(AuthUserID, action);
        }

        //Executes a business logic
        public virtual CEEditorDataTypes PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAEditorDataType().PerformActionMultiple(AuthUserID, action);
        }
        //Executes a business logic
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            // Passes null as the transaction argument. The overload below passes the caller's
            // cnnTx instead.
            return new CDAEditorDataType().PerformActionSingleCustom(AuthUserID, action, null);
        }

        //Executes a business logic
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAEditorDataType().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        //Executes a business logic
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // Hands the caller's cnnTx straight to the data layer. Nothing here commits, rolls
            // back or closes it.
            return new CDAEditorDataType().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        //Executes a business logic
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // Same as the overload above but returns a CEntityArrayReturn from the multiple-result
            // action.
            return new CDAEditorDataType().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
