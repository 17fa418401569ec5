//--------------------------------------------------------------------------------
/// <summary>
///	This class is used to create services for the RepositoryField entity
/// </summary>
using System;
using System.Linq;
using System.Data.Common;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using System.Security.Cryptography;
namespace Base.Business.Service.Generated {
	/// <summary>
	/// This service class is used to perform more complex operations on entities in relation
	/// to how they are parented or related to other entities. This class has also 
	/// been used to contain more complex queries that return the related entity.
	///
	/// This class uses the CDARepositoryField class to perform basic database
	/// operations.
	/// </summary>
	public class CSRepositoryFieldBase {
		/// <summary>
		/// Saves a RepositoryField Entity. 
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField RepositoryField, string saveComment)
		{
			// Null transaction and no deep save, so the full overload opens, commits and closes
			// its own transaction.
			return Save(AuthUserID, appSettings, RepositoryField, saveComment, null, false);
		}

		/// <summary>
		/// Saves a RepositoryField Entity. With ability to set deepsave to true or false
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField RepositoryField, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, RepositoryField, saveComment, null, deepSave);
		}

		/// <summary>
		/// Saves a RepositoryField Entity and allows a transaction to be passed
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField RepositoryField, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, RepositoryField, saveComment, cnnTx, false);
		}
		/// <summary>
		/// Saves a RepositoryField Entity and allows a transaction to be passed and a deepsave to be set
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField RepositoryField, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// GetConnectionTx provides the single transaction used for both the save and its
			// archive.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// The data layer's returned entity, not the argument, is what gets archived and
				// returned to the caller.
				CERepositoryField newRepositoryField = new CDARepositoryField().Save(AuthUserID, RepositoryField, cnnTx);
				if(newRepositoryField.ShouldArchive()) {
					// A TransactionID that cannot be read as an int is archived as 0 rather than
					// throwing.
					CEArchive archive = new CEArchive(newRepositoryField, CLibraryUtils.ForceInt(newRepositoryField.TransactionID, 0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Commit and Close happen here even when the caller supplied cnnTx, which ends the
				// caller's transaction as well.
				cnnTx.Commit();
				return newRepositoryField;
			} catch(Exception exc) {
				// Rollback discards both the save and the archive. The rethrow with "throw exc"
				// resets the stack trace.
				cnnTx.Rollback();
				throw exc;
			} finally {
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Deletes a RepositoryField Entity. 
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField  RepositoryField)
		{
			// Opens its own transaction through the full overload.
			Delete(AuthUserID, appSettings, RepositoryField, null);
		}

		/// <summary>
		/// Deltes a RepositoryField Entity and allows a transaction to be passed
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryField RepositoryField, CConnectionTx cnnTx)
		{
			// The archive, the archive logging and the delete share cnnTx, so if the delete fails
			// the archive is undone too.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// Log the item to be deleted
				if(RepositoryField.ShouldArchive()) {
					CEArchive archive = new CEArchive(RepositoryField, CLibraryUtils.ForceInt(RepositoryField.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// The entity is logged while it still exists. The backslash at the end of the
				// verbatim string is part of the value passed.
				CLibraryUtils.LogEntity(appSettings, RepositoryField, @"Deleted\");
				// LogArchives uses cnnTx so it can see the archive saved just above, which is not
				// yet committed.
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryField, @"Deleted\", true, cnnTx);

				// Delete the item
				new CDARepositoryField().Delete(AuthUserID, RepositoryField, cnnTx);
				// Commit is reached only after every step above has succeeded.
				cnnTx.Commit();
			} catch(Exception exc) {
				cnnTx.Rollback();
				throw exc;
			} finally {
				cnnTx.Close();
			}
		}
		/// <summary>
		/// Delete a RepositoryField Entity and allows a transaction to be passed. Takes an array of entities
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryFields RepositoryFields)
		{
			Delete(AuthUserID, appSettings, RepositoryFields, null);
		}

		/// <summary>
		///Delete a RepositoryField Entity and allows a transaction to be passed. Takes an array of entities
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryFields RepositoryFields, CConnectionTx cnnTx)
		{
			// One transaction spans every entity in the list, so any failure reverts the whole
			// batch.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// archives and logs each entity before the items are deleted
				foreach(CERepositoryField entity in RepositoryFields) {
					// Log the item to be deleted
					if(entity.ShouldArchive()) {
						CEArchive archive = new CEArchive(entity, CLibraryUtils.ForceInt(entity.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, entity, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, entity, @"Deleted\", true, cnnTx);
				}
				// Delete the items
				new CDARepositoryField().Delete(AuthUserID, RepositoryFields, cnnTx);
				// Commit follows the bulk delete, so either all the records and their archives are
				// removed or none are.
				cnnTx.Commit();
			} catch(Exception exc) {
				cnnTx.Rollback();
				throw exc;
			} finally {
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Returns a single RepositoryField by its Primary Key
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField GetByPrimaryKey(int AuthUserID, int Field_ID)
		{
			return new CDARepositoryField().GetByPrimaryKey(AuthUserID, Field_ID);
		}
		/// <summary>
		/// Returns a single RepositoryField by its Primary Key and allows you to specify whether you want a deep load or not
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField GetByPrimaryKey(int AuthUserID, int Field_ID, bool Deep_Load)
		{
			// Deep_Load is ignored, so this returns the same result as the single-key overload.
			return new CDARepositoryField().GetByPrimaryKey(AuthUserID, Field_ID);
		}

		/// <summary>
		///	Returns a collection of RepositoryField by it's EditorDataType_ID property
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryFields GetByForeignKey(int AuthUserID, int EditorDataType_ID)
		{
			// These arguments mean no sort column, ascending order and no paging.
			return new CDARepositoryField().GetByForeignKey(AuthUserID, EditorDataType_ID, Base.Business.Entities.enColRepositoryField._None, true, 0, 0);
		}

		/// <summary>
		/// Returns a collection of RepositoryField by it's EditorDataType_ID property, also specifying sort column and order
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, Base.Business.Entities.enColRepositoryField SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// The caller's sort and paging values are passed to the data layer unchanged.
			return new CDARepositoryField().GetByForeignKey(AuthUserID, EditorDataType_ID, SortColumn, SortAscending, PageSize, PageNum);
		}


	/// <summary>
	/// Gets Search By ForeignKey
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryFields GetSearchByForeignKey(int AuthUserID, int EditorDataType_ID, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColRepositoryField SortColumn, bool SortAscending)
	{
		return new CDARepositoryField().GetSearchByForeignKey(AuthUserID, EditorDataType_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
	}

		/// <summary>
		/// Returns all RepositoryField items from the entity.
		/// If an exception occurred, it will throw it back to the calling function.
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryFields GetAll(int AuthUserID)
		{
			return new CDARepositoryField().GetAll(AuthUserID);
		}
	/// <summary>
	/// Gets search results
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryFields GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
	{
		return new CDARepositoryField().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
	}

	/// <summary>
	/// Gets top search results
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryFields GetSearchTop(int AuthUserID, string Keyword, int TopNum)
	{
		return new CDARepositoryField().GetSearchTop(AuthUserID, Keyword, TopNum);
	}

		/// <summary>
		/// This method validates the Entity and returns a CValidationResult object
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CERepositoryField RepositoryField)
		{
			// No checks are made, so this always returns an empty result.
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// This method can be used to perform an action on a single entity
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryField PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryField().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method can be used to perform an action on multiple entities, returns a query of the performing of the action
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryFields PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryField().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// This method can be used to perform an action when you have a custom query that does not necessarily return that type
		/// of entity.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The data layer receives a null transaction.
			return new CDARepositoryField().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs an action on a collection of entities that does not necessarily return the type of entity that is the
		/// primary of this collection of processes
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryField().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// This method can be used to perform an action when you have a custom query that does not necessarily return that type
		/// of entity.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is passed through, and the caller remains responsible for
			// committing and closing it.
			return new CDARepositoryField().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// Performs an action on a collection of entities that does not necessarily return the type of entity that is the
		/// primary of this collection of processes
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDARepositoryField().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		//Don't add any methods below this line and don't change this line!
	}
} // End Namespace
