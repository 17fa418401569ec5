/*
 * Service layer for CEStudyFieldValue entities, whose key is the pair Study_ID and Field_ID,
 * placed in front of CDAStudyFieldValue. Each method creates a new data-access object per call and
 * forwards to it, so no state is shared between calls. Save and Delete wrap the data-layer write
 * in a CConnectionTx and add an optional archive row plus, for deletes, log entries, all on that
 * one transaction. They then commit, or on any exception roll back and rethrow, and always close.
 * The short overloads only supply defaults, and reads, searches, validation and actions pass
 * straight through without transaction handling.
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
    /// All members are virtual, so a subclass can override one operation and leave the rest
    /// forwarding to CDAStudyFieldValue.
    /// </summary>
    public class CSStudyFieldValueBase
    {
        /// <summary>
        /// Supplies null for the transaction and false for the flag, so the six-argument Save does
        /// all the work.
        /// </summary>
        public virtual CEStudyFieldValue Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEStudyFieldValue StudyFieldValue, 
		                   string saveComment)
        {
			return Save(   AuthUserID, 
                           appSettings,
                           StudyFieldValue, 
		                   saveComment, 
                           null, 
                           false);
        }

        /// <summary>
        /// Only the flag comes from the caller here; the transaction is still null.
        /// </summary>
        public virtual CEStudyFieldValue Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEStudyFieldValue StudyFieldValue, 
		                   string saveComment, 
                           bool deepSave)
        {
			return Save(   AuthUserID, 
                           appSettings,
                           StudyFieldValue, 
		                   saveComment, 
                           null, 
                           deepSave);
        }

        /// <summary>
        /// Uses a caller-supplied CConnectionTx with the flag left false. The full Save calls
        /// Commit and Close on whatever GetConnectionTx returns, so the write is finished before
        /// this returns.
        /// </summary>
        public virtual CEStudyFieldValue Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEStudyFieldValue StudyFieldValue, 
		                   string saveComment, 
                           CConnectionTx cnnTx)
        {
            return Save(   AuthUserID, 
                           appSettings,
                           StudyFieldValue, 
		                   saveComment, 
                           cnnTx, 
                           false);
        }

        public virtual CEStudyFieldValue Save(	int AuthUserID, 
                           CEAppSettings appSettings, 
                           CEStudyFieldValue StudyFieldValue, 
		                   string saveComment, 
                           CConnectionTx cnnTx, 
                           bool deepSave)
        {
			// The returned object overwrites the parameter. The data-layer save and the archive
			// save both use it, tying them into one transaction.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			
            try 
            {
                // Result is what the data layer returns, not the argument. The archive decision
                // and TransactionID below are taken from it.
                CEStudyFieldValue Result =
                    (
                        new CDAStudyFieldValue().Save(
                            AuthUserID,
                            StudyFieldValue,
                            cnnTx
                        )
                    );
					
                // When ShouldArchive is false only the main write is committed, with no archive
                // row.
                if (Result.ShouldArchive())
                {
                    // ForceInt turns TransactionID into the int the CEArchive constructor takes.
                    // The caller's saveComment becomes the archive comment, unlike Delete, which
                    // always uses "Deleted".
                    CEArchive Archive = new CEArchive(Result, CLibraryUtils.ForceInt( Result.TransactionID), saveComment);
                    // Saved with an empty string on the same cnnTx, so a failure while archiving
                    // also undoes the main save.
                    Archive = new CSArchive().Save(	AuthUserID, 
                                                    Archive,
					                                "",
                                                    cnnTx);
                }

                // Reached only after both the save and the optional archive return without an
                // exception.
                cnnTx.Commit();
				
                return Result;
            }
            catch (Exception e) 
            {
                // Rolls back all work done through cnnTx, then throws the same exception object
                // again so the caller still sees the failure.
                cnnTx.Rollback();		
				
                throw e;
            }
            finally 
            {
                // Runs on both paths, after Commit or after Rollback, so the transaction object is
                // closed on every exit.
                cnnTx.Close();
            }		
        }	 
		
        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEStudyFieldValue StudyFieldValue)
		{
			// Passes null for the transaction to the four-argument Delete, which does the commit,
			// rollback and close.
			Delete(AuthUserID, appSettings, StudyFieldValue, null);
        }

        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEStudyFieldValue StudyFieldValue, 
			                       CConnectionTx cnnTx)
        {
			// The returned object replaces the parameter, and the archive, log and delete steps
			// below share it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {
                // The archive is written before the row is deleted and on the same transaction, so
                // a failed delete rolls the archive back too.
                if (StudyFieldValue.ShouldArchive())
                {
                    CEArchive Archive = new CEArchive(StudyFieldValue, CLibraryUtils.ForceInt(StudyFieldValue.TransactionID), "Deleted");
                    Archive = new CSArchive().Save(AuthUserID,
                                    Archive,
				                    "",
				                    cnnTx);
                }
                
                // "Deleted\\" in C# source is the text Deleted followed by one backslash, and the
                // same value goes to both log calls.
                CLibraryUtils.LogEntity(appSettings, StudyFieldValue, "Deleted\\");

                new CSArchive().LogArchives(AuthUserID, appSettings, StudyFieldValue, "Deleted\\", true, cnnTx);
                
                // Deletion comes last, so an exception from archiving or logging jumps to the
                // catch before anything is removed.
                new CDAStudyFieldValue().Delete(AuthUserID, StudyFieldValue, cnnTx);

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
                                   CEStudyFieldValues StudyFieldValues)
        {
			// Passes null for the transaction to the four-argument batch Delete.
			Delete(AuthUserID, appSettings, StudyFieldValues, null);
        }
        
        public virtual void Delete(int AuthUserID, 
                                   CEAppSettings appSettings, 
                                   CEStudyFieldValues StudyFieldValues, 
			                       CConnectionTx cnnTx)
        {
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try 
            {
                // Items are archived and logged one at a time. The first exception stops the loop,
                // rolls back what was done through cnnTx and skips the delete.
                foreach (CEStudyFieldValue StudyFieldValue in StudyFieldValues)
                {
                    if (StudyFieldValue.ShouldArchive())
                    {
                        CEArchive Archive = new CEArchive(StudyFieldValue, CLibraryUtils.ForceInt(StudyFieldValue.TransactionID), "Deleted");
                        Archive = new CSArchive().Save(AuthUserID,
                                    Archive,
				                    "",
				                    cnnTx);
                    }	

                    CLibraryUtils.LogEntity(appSettings, StudyFieldValue, "Deleted\\");

                    new CSArchive().LogArchives(AuthUserID, appSettings, StudyFieldValue, "Deleted\\", true, cnnTx);
                }

                // One data-layer call deletes the whole collection after the loop. With an empty
                // collection the loop does nothing, but this call and the commit still run.
                new CDAStudyFieldValue().Delete(AuthUserID, StudyFieldValues, cnnTx);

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
        
        public virtual CEStudyFieldValue GetByPrimaryKey(int AuthUserID,
                                   int Study_ID, int Field_ID)
		{
			// Both key parts are forwarded in the order Study_ID, Field_ID; the result for a
			// missing pair is up to the data layer.
			return new CDAStudyFieldValue().GetByPrimaryKey(AuthUserID,
                                   Study_ID, Field_ID);
		}
		
        public virtual CEStudyFieldValue GetByPrimaryKey(int AuthUserID,
                                   int Study_ID, int Field_ID,
		                           bool Deep_Load)
		{
			return new CDAStudyFieldValue().GetByPrimaryKey(AuthUserID,
                                   Study_ID, Field_ID);
		}

        public virtual CEStudyFieldValues GetByForeignKey(int AuthUserID, int Study_ID, int Field_ID)
		{            
			// Default listing for the given key pair: _unspecified sort column, ascending order,
			// and 0 for page size and page number. These are the same values a caller could pass
			// to the paged overload below.
			return new CDAStudyFieldValue().GetByForeignKey(AuthUserID,
                                                       Study_ID, Field_ID,
                                enColStudyFieldValue._unspecified,
                                true,
                                0,
                                0);
		}

        /// <summary>
        /// Here sort column and direction come before page size and number. GetSearchByForeignKey
        /// takes them in the reverse order, so match positions carefully.
        /// </summary>
        public virtual CEStudyFieldValues GetByForeignKey(int AuthUserID, int Study_ID, int Field_ID,
                                enColStudyFieldValue SortColumn,
                                bool SortAscending,
                                int PageSize, 
                                int PageNum)
		{
			return new CDAStudyFieldValue().GetByForeignKey(AuthUserID,
                                                       Study_ID, Field_ID,
                                SortColumn,
                                SortAscending,
                                PageSize,
                                PageNum);
        }

        public virtual CEStudyFieldValues GetSearchByForeignKey(int AuthUserID, int Study_ID, int Field_ID,
                                string Keyword,
                                int PageSize, 
                                int PageNum, 
                                enColStudyFieldValue SortColumn, 
                                bool SortAscending)
        {
            // Forwards the key pair, keyword, paging and sorting unchanged and in the order this
            // method receives them.
            return new CDAStudyFieldValue().GetSearchByForeignKey(AuthUserID,
                                                          Study_ID, Field_ID,
                                Keyword,
                                PageSize,
                                PageNum,
                                SortColumn,
                                SortAscending);
        }
        
        
        
        public virtual CEStudyFieldValues GetAll(int AuthUserID)
		{            
			// Takes no key arguments, unlike GetByForeignKey, and forwards only AuthUserID.
			return new CDAStudyFieldValue().GetAll(AuthUserID);
		}

        public virtual CEStudyFieldValues GetSearch(int AuthUserID,
                                                   string Keyword, 
                                                   int PageSize, 
                                                   int PageNum)
        {
            // Keyword search with paging only. This form takes no sort arguments.
            return new CDAStudyFieldValue().GetSearch(AuthUserID, 
                                                                         Keyword,
                                                                         PageSize,
                                                                         PageNum);
        }

        public virtual CEStudyFieldValues GetSearchTop(int AuthUserID,
                                                   string Keyword,
                                                   int TopNum)
        {            
            // Keyword and TopNum are passed to the data layer unchanged.
            return new CDAStudyFieldValue().GetSearchTop(AuthUserID,
                                                                         Keyword,
                                                                         TopNum);
        }

        public virtual CValidationResult Validate(int AuthUserID, 
                                                      CEStudyFieldValue StudyFieldValue)
        {
            // Ignores the entity and returns a new CValidationResult on each call. Neither Save
            // nor Delete in this class calls Validate.
            return new CValidationResult();
        }
		
        //Executes a business logic
        public virtual CEStudyFieldValue PerformActionSingle(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action)
        {
        	// Actions run without the commit, rollback and close wrapping used by Save and Delete.
        	return new CDAStudyFieldValue().PerformActionSingle(AuthUserID, action);
        }

        //Executes a business logic
        public virtual CEStudyFieldValues PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action)
        {
            // Like PerformActionSingle, but returns a CEStudyFieldValues collection.
            return new CDAStudyFieldValue().PerformActionMultiple(AuthUserID, action);
        }
        //Executes a business logic
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action)
        {
        	// Sends null as the transaction argument. The overload below passes the caller's cnnTx
        	// instead.
        	return new CDAStudyFieldValue().PerformActionSingleCustom(AuthUserID, action, null);
        }

        //Executes a business logic
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action)
        {
            return new CDAStudyFieldValue().PerformActionMultipleCustom(AuthUserID, action, null);
        }
        //Executes a business logic
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
        	// Forwards the caller's cnnTx as is. Nothing in this method commits, rolls back or
        	// closes it.
        	return new CDAStudyFieldValue().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        //Executes a business logic
        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, 
                Welravia.Library.Entities.IServiceAction action, CConnectionTx cnnTx)
        {
            // Same as the overload above, but for the multiple-result action returning
            // CEntityArrayReturn.
            return new CDAStudyFieldValue().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
    }
}
