using System;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service.Generated
{
	/// <summary>
	/// This service layer class provides management for ClassificationPlatform objects
	/// in the database.
	/// </summary>
	public class CSClassificationPlatformBase
	{
	/// <summary>
		/// This method persists a CEClassificationPlatform object into
		/// the database with Full-Save semantics (all values will be
		/// written to the database). If the object is new,
		/// it will be created. Otherwise, the
		/// values in the object will overwrite what is currently
		/// in the database.
		/// <para>TransactionID is set internally in this save call. </para>
		/// <para>TransactionID is checked for concurrency. If the TransactionID matches, the object will
		/// be updated and a new TransactionID will be created. Otherwise, an exception is thrown.</para>
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="ClassificationPlatform">The CEClassificationPlatform object to be saved to the database.</param>
		/// <param name="saveComment">The comment that will be recorded in the archive table for this change.</param>
		/// <returns>A refreshed version of the CEClassificationPlatform object.</returns>
		/// <example>ClassificationPlatform classificationPlatform = new ClassificationPlatform(1); /// classificationPlatform.SomeValue = 1000;
		/// new CSClassificationPlatform().Save( 1, appSettings, classificationPlatform);</example>
		public virtual CEClassificationPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform, string saveComment)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatform, saveComment, (CConnectionTx)null, false);
		}
		
		public virtual CEClassificationPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatform, saveComment, (CConnectionTx)null, deepSave);
		}
		
		public virtual CEClassificationPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, ClassificationPlatform, saveComment, cnnTx, false);
		}
		
		public virtual CEClassificationPlatform Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
		    // Either the caller's transaction or a new one from GetConnectionTx. The record save
		    // and its archive row both use this one.
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEClassificationPlatform _ClassificationPlatform = new CDAClassificationPlatform().Save(AuthUserID, ClassificationPlatform, cnnTx);

		        //BEGIN ARCHIVE BLOCK
		        if (_ClassificationPlatform.ShouldArchive())
		        {
		            // The archive is taken from the refreshed object, so it holds the
		            // TransactionID set by this save. A value that ForceInt cannot convert is
		            // stored as 0.
		            CEArchive archive = new CEArchive(_ClassificationPlatform, CLibraryUtils.ForceInt(_ClassificationPlatform.TransactionID, 0), saveComment);
		            // The archive row shares cnnTx with the record. A failure here rolls back the
		            // saved record in the catch below.
		            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
		        }
		        //END ARCHIVE BLOCK

				cnnTx.Commit();
				return _ClassificationPlatform;
			}
			catch (Exception ex)
			{
				// Any failure in the save, archive or commit rolls back all writes on cnnTx before
				// the exception goes to the caller. The finally block closes the connection in
				// every case.
				cnnTx.Rollback();
				throw ex;
			}
			finally { cnnTx.Close(); }
		}

		/// <summary>
		/// This method deletes a CEClassificationPlatform object
		/// from the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="ClassificationPlatform">The CEClassificationPlatform object to be deleted.</param>
		/// <example>classificationPlatform classificationPlatform = new ClassificationPlatform(1); /// new CSClassificationPlatform().Delete(1,
		/// appSettings, classificationPlatform);</example>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatform, (CConnectionTx)null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatform ClassificationPlatform, CConnectionTx cnnTx)
		{
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
                //BEGIN ARCHIVE BLOCK
                if (ClassificationPlatform.ShouldArchive())
                {
                    // Archiving happens before the row is removed, while the object still holds
                    // its last values and TransactionID. The comment is fixed as "Deleted".
                    CEArchive archive = new CEArchive(ClassificationPlatform, CLibraryUtils.ForceInt(ClassificationPlatform.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                //END ARCHIVE BLOCK
                CLibraryUtils.LogEntity(appSettings, ClassificationPlatform, @"Deleted\");
                // The archive log call uses the same cnnTx, so it is undone along with the delete
                // on failure.
                new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatform, @"Deleted\", true, cnnTx);

				// The delete is the last write before commit. If it throws, the archive and log
				// writes above roll back.
				new CDAClassificationPlatform().Delete(AuthUserID, ClassificationPlatform, cnnTx);
				cnnTx.Commit();
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally { cnnTx.Close(); }
		}

		/// <summary>
		/// This method deletes a CEClassificationPlatforms collection
		/// from the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="appSettings">Contains settings related to the application.</param>
		/// <param name="ClassificationPlatforms">The CEClassificationPlatform object to be deleted.</param>
		/// <example>classificationPlatform classificationPlatform = new ClassificationPlatform(1); /// new CSClassificationPlatform().Delete(1,
		/// appSettings, classificationPlatform);</example>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatforms ClassificationPlatforms)
		{
			Delete(AuthUserID, appSettings, ClassificationPlatforms, (CConnectionTx)null);
		}

		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatforms ClassificationPlatforms, CConnectionTx cnnTx)
		{
		    cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{

			    // Each link is archived and logged in turn before the single bulk delete below. An
			    // empty collection skips the loop and goes straight to the delete and commit.
			    foreach (CEClassificationPlatform ClassificationPlatform in ClassificationPlatforms)
			    {
			        //BEGIN ARCHIVE BLOCK
			        if (ClassificationPlatform.ShouldArchive())
			        {
			            CEArchive archive = new CEArchive(ClassificationPlatform, CLibraryUtils.ForceInt(ClassificationPlatform.TransactionID, 0), "Deleted");
			            archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
			        }
			        //END ARCHIVE BLOCK
			        CLibraryUtils.LogEntity(appSettings, ClassificationPlatform, @"Deleted\");
			        new CSArchive().LogArchives(AuthUserID, appSettings, ClassificationPlatform, @"Deleted\", true, cnnTx);
			    }

				// A failure for any item rolls back the whole batch, including the archive rows
				// already written for the earlier items.
				new CDAClassificationPlatform().Delete(AuthUserID, ClassificationPlatforms, cnnTx);
				cnnTx.Commit();
			}
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally { cnnTx.Close();}
        }
		
		/// <summary>
		/// This method gets a CEClassificationPlatform object from
		/// the database based on the table's primary key.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="ID">A value for a column that is the primary key of the table.</param>
		/// <returns>CEClassificationPlatform object from the database.</returns>
		/// <remarks>This method utilizes the CEClassificationPlatform(int ID) constructor.</remarks>
		/// <example>ClassificationPlatform classificationPlatform = new CSClassificationPlatform().GetByPrimaryKey(1, );</example>
		public virtual CEClassificationPlatform GetByPrimaryKey(int AuthUserID, int ID)
		{
			return new CDAClassificationPlatform().GetByPrimaryKey(AuthUserID, ID);
		}
		
		/// <summary>
		/// Only the ID is passed on, so this call behaves the same as the two-argument
		/// GetByPrimaryKey.
		/// </summary>
		public virtual CEClassificationPlatform GetByPrimaryKey(int AuthUserID, int ID, bool Deep_Load)
		{
			return new CDAClassificationPlatform().GetByPrimaryKey(AuthUserID, ID);
		}

		
		//GetByForeignKeys Method
		public virtual CEClassificationPlatforms GetByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID)
		{
			// Both Classification_ID and Platform_ID go to the data layer together. UNSORTED,
			// true, 0 and 0 fill the sort and paging arguments.
			return new CDAClassificationPlatform().GetByForeignKey(AuthUserID, Classification_ID, Platform_ID, enColClassificationPlatform.UNSORTED, true, 0, 0);
		}
		
		//GetByForeignKeys Paged Method
		public virtual CEClassificationPlatforms GetByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, enColClassificationPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAClassificationPlatform().GetByForeignKey(AuthUserID, Classification_ID, Platform_ID, SortColumn, SortAscending, PageSize, PageNum);
		}


		

		
		//Search By Foreign Key (paged)
		public virtual CEClassificationPlatforms GetSearchByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColClassificationPlatform SortColumn, bool SortAscending)
		{
			return new CDAClassificationPlatform().GetSearchByForeignKey(AuthUserID, Classification_ID, Platform_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
		
		/// <summary>
		/// This method returns a CEClassificationPlatform collection 
		/// with all of the CEClassificationPlatform
		/// objects currently in the database.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <returns>CEClassificationPlatforms collection</returns>
		public virtual CEClassificationPlatforms GetAll(int AuthUserID)
		{	
			return new CDAClassificationPlatform().GetAll(AuthUserID);
		}
		
		public virtual CEClassificationPlatforms GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{	
			return new CDAClassificationPlatform().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		
		//GetSearchTop Method
		public virtual CEClassificationPlatforms GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAClassificationPlatform().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		
		/// <summary>
		/// This method will validate the data within the
		/// classificationPlatform to ensure that it complies with the constraints
		/// of the database and business logic.
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="ClassificationPlatform">The CEClassificationPlatform to validate.</param>
		/// <returns>CValidationResult that determines if the object is 
		/// valid and a string of all accumulated errors.</returns>
		public virtual CValidationResult Validate(int AuthUserID, CEClassificationPlatform ClassificationPlatform)
		{
            return new CValidationResult();
		}
		
		/// <summary>
		/// This method will use the provided action to retrieve a CEClassificationPlatform
		/// object based on filters in the action or views that define the action. 
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="action">An action defining the filters and properties of the ClassificationPlatform 
		/// that should be retrieved. This action will also define the SQL to be executed to
		/// retrieve the desired data.</param>
		/// <returns>A single CEClassificationPlatform object from the database.</returns>
		public virtual CEClassificationPlatform PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassificationPlatform().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method will use the provided action to retrieve a collection of CEClassificationPlatform
		/// objects based on filters in the action or views that define the action. 
		/// </summary>
		/// <param name="AuthUserID">The ID of the current authenticated user.</param>
		/// <param name="action">An action defining the filters and properties of the CEClassificationPlatform
		/// collection that should be retrieved. This action will also define the SQL to be executed to
		/// retrieve the desired data.</param>
		/// <returns>A CEClassificationPlatforms collection of CEClassificationPlatform objects from the database.</returns>
		
		public virtual CEClassificationPlatforms PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassificationPlatform().PerformActionMultiple(AuthUserID, action);
		}

		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// A null cnnTx is passed, so no caller transaction is involved in this query.
			return new CDAClassificationPlatform().PerformActionSingleCustom(AuthUserID, action, (CConnectionTx) null);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAClassificationPlatform().PerformActionMultipleCustom(AuthUserID, action, (CConnectionTx) null);
		}

		/// <summary>
		/// This overload lets the query see uncommitted writes made earlier on the caller's cnnTx.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAClassificationPlatform().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDAClassificationPlatform().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
				
	}
}
