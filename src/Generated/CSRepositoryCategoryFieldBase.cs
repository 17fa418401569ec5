//--------------------------------------------------------------------------------
/// <summary>
///	This class is used to create services for the RepositoryCategoryField entity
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
	/// This class uses the CDARepositoryCategoryField class to perform basic database
	/// operations.
	/// </summary>
	public class CSRepositoryCategoryFieldBase {
		/// <summary>
		/// Saves a RepositoryCategoryField Entity. 
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField, string saveComment)
		{
			// Passes a null transaction, so the full overload opens its own via GetConnectionTx
			// and commits and closes it before returning.
			return Save(AuthUserID, appSettings, RepositoryCategoryField, saveComment, null, false);
		}

		/// <summary>
		/// Saves a RepositoryCategoryField Entity. With ability to set deepsave to true or false
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, RepositoryCategoryField, saveComment, null, deepSave);
		}

		/// <summary>
		/// Saves a RepositoryCategoryField Entity and allows a transaction to be passed
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField, string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID, appSettings, RepositoryCategoryField, saveComment, cnnTx, false);
		}
		/// <summary>
		/// Saves a RepositoryCategoryField Entity and allows a transaction to be passed and a deepsave to be set
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// GetConnectionTx swaps a null argument for a usable transaction, so every later step
			// works on one connection and the save and its archive stand or fall together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// The archive is built from the returned entity, not the argument, so it carries
				// whatever the data layer set during the save, including TransactionID.
				CERepositoryCategoryField newRepositoryCategoryField = new CDARepositoryCategoryField().Save(AuthUserID, RepositoryCategoryField, cnnTx);
				if(newRepositoryCategoryField.ShouldArchive()) {
					// ForceInt turns a TransactionID that cannot be read as an int into 0, so the
					// archive is still written rather than the save failing here.
					CEArchive archive = new CEArchive(newRepositoryCategoryField, CLibraryUtils.ForceInt(newRepositoryCategoryField.TransactionID, 0), saveComment);
					// The archive row goes through the same cnnTx, so a failure here rolls back
					// the entity save as well.
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// Commit and Close run even when a caller passed its own cnnTx, so a caller that
				// hands in a transaction should not expect to add more work to it after this
				// returns.
				cnnTx.Commit();
				return newRepositoryCategoryField;
			} catch(Exception exc) {
				// Rollback undoes both the entity save and any archive row. The catch then
				// rethrows with "throw exc", which resets the stack trace to this method.
				cnnTx.Rollback();
				throw exc;
			} finally {
				// Close runs on every path, after Commit or after Rollback.
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Deletes a RepositoryCategoryField Entity. 
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField  RepositoryCategoryField)
		{
			// Null transaction, so the full overload opens, commits and closes its own.
			Delete(AuthUserID, appSettings, RepositoryCategoryField, null);
		}

		/// <summary>
		/// Deltes a RepositoryCategoryField Entity and allows a transaction to be passed
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField, CConnectionTx cnnTx)
		{
			// One transaction covers the archive, the archive logging and the delete, so a failed
			// delete also undoes the archive row written for it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// Log the item to be deleted
				if(RepositoryCategoryField.ShouldArchive()) {
					// The archive comment is fixed as "Deleted" here, unlike Save, which takes the
					// caller's comment.
					CEArchive archive = new CEArchive(RepositoryCategoryField, CLibraryUtils.ForceInt(RepositoryCategoryField.TransactionID, 0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}
				// The entity is logged before the delete call, while it still holds its field
				// values. The verbatim @"Deleted\" string keeps the trailing backslash as a
				// literal character.
				CLibraryUtils.LogEntity(appSettings, RepositoryCategoryField, @"Deleted\");
				// LogArchives runs inside cnnTx, so it can read the archive row written a few
				// lines above before the entity is removed.
				new CSArchive().LogArchives(AuthUserID, appSettings, RepositoryCategoryField, @"Deleted\", true, cnnTx);

				// Delete the item
				new CDARepositoryCategoryField().Delete(AuthUserID, RepositoryCategoryField, cnnTx);
				// Commit comes only after the data-layer delete succeeds. Any exception earlier in
				// the block leaves no archive and no delete in the database.
				cnnTx.Commit();
			} catch(Exception exc) {
				cnnTx.Rollback();
				throw exc;
			} finally {
				cnnTx.Close();
			}
		}
		/// <summary>
		/// Delete a RepositoryCategoryField Entity and allows a transaction to be passed. Takes an array of entities
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryFields RepositoryCategoryFields)
		{
			Delete(AuthUserID, appSettings, RepositoryCategoryFields, null);
		}

		/// <summary>
		///Delete a RepositoryCategoryField Entity and allows a transaction to be passed. Takes an array of entities
		/// </summary>
		public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CERepositoryCategoryFields RepositoryCategoryFields, CConnectionTx cnnTx)
		{
			// The whole list shares one transaction, so an error on any one entity rolls back the
			// archives for every entity and the delete of the entire list.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try {
				// archives and logs each entity before the items are deleted
				foreach(CERepositoryCategoryField entity in RepositoryCategoryFields) {
					// Log the item to be deleted
					if(entity.ShouldArchive()) {
						// ForceInt gives 0 when an entity's TransactionID cannot be read as an
						// int, so one bad value does not stop the batch.
						CEArchive archive = new CEArchive(entity, CLibraryUtils.ForceInt(entity.TransactionID, 0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					CLibraryUtils.LogEntity(appSettings, entity, @"Deleted\");
					new CSArchive().LogArchives(AuthUserID, appSettings, entity, @"Deleted\", true, cnnTx);
				}
				// Delete the items
				new CDARepositoryCategoryField().Delete(AuthUserID, RepositoryCategoryFields, cnnTx);
				// Commit runs only once the bulk delete has returned.
				cnnTx.Commit();
			} catch(Exception exc) {
				cnnTx.Rollback();
				throw exc;
			} finally {
				cnnTx.Close();
			}
		}

		/// <summary>
		/// Returns a single RepositoryCategoryField by its Primary Key
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField GetByPrimaryKey(int AuthUserID, int Category_ID, int Field_ID)
		{
			// The key is compound, so a record is found only by the Category_ID and Field_ID pair
			// together.
			return new CDARepositoryCategoryField().GetByPrimaryKey(AuthUserID, Category_ID, Field_ID);
		}
		/// <summary>
		/// Returns a single RepositoryCategoryField by its Primary Key and allows you to specify whether you want a deep load or not
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField GetByPrimaryKey(int AuthUserID, int Category_ID, int Field_ID, bool Deep_Load)
		{
			// Deep_Load is accepted but not passed on, so this overload returns exactly what the
			// two-key overload does.
			return new CDARepositoryCategoryField().GetByPrimaryKey(AuthUserID, Category_ID, Field_ID);
		}

		/// <summary>
		///	Returns a collection of RepositoryCategoryField by it's IsVisbleUserField property
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryFields GetByForeignKey(int AuthUserID, int Category_ID, int Field_ID, int IsVisbleUserField, int IsDefaultUserField)
		{
			// _None, true, 0, 0 are the unsorted, ascending and no-paging defaults for the longer
			// overload below.
			return new CDARepositoryCategoryField().GetByForeignKey(AuthUserID, Category_ID, Field_ID, IsVisbleUserField, IsDefaultUserField, Base.Business.Entities.enColRepositoryCategoryField._None, true, 0, 0);
		}

		/// <summary>
		/// Returns a collection of RepositoryCategoryField by it's IsVisbleUserField property, also specifying sort column and order
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryFields GetByForeignKey(int AuthUserID, int Category_ID, int Field_ID, int IsVisbleUserField, int IsDefaultUserField, Base.Business.Entities.enColRepositoryCategoryField SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDARepositoryCategoryField().GetByForeignKey(AuthUserID, Category_ID, Field_ID, IsVisbleUserField, IsDefaultUserField, SortColumn, SortAscending, PageSize, PageNum);
		}


	/// <summary>
	/// Gets Search By ForeignKey
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryCategoryFields GetSearchByForeignKey(int AuthUserID, int Category_ID, int Field_ID, int IsVisbleUserField, int IsDefaultUserField, string Keyword, int PageSize, int PageNum, Base.Business.Entities.enColRepositoryCategoryField SortColumn, bool SortAscending)
	{
		// Paging and sort come after Keyword here, the reverse of their order in GetByForeignKey.
		return new CDARepositoryCategoryField().GetSearchByForeignKey(AuthUserID, Category_ID, Field_ID, IsVisbleUserField, IsDefaultUserField, Keyword, PageSize, PageNum, SortColumn, SortAscending);
	}

		/// <summary>
		/// Returns all RepositoryCategoryField items from the entity.
		/// If an exception occurred, it will throw it back to the calling function.
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryFields GetAll(int AuthUserID)
		{
			return new CDARepositoryCategoryField().GetAll(AuthUserID);
		}
	/// <summary>
	/// Gets search results
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryCategoryFields GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
	{
		return new CDARepositoryCategoryField().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
	}

	/// <summary>
	/// Gets top search results
	/// </summary>
	public virtual Base.Business.Entities.CERepositoryCategoryFields GetSearchTop(int AuthUserID, string Keyword, int TopNum)
	{
		return new CDARepositoryCategoryField().GetSearchTop(AuthUserID, Keyword, TopNum);
	}

		/// <summary>
		/// This method validates the Entity and returns a CValidationResult object
		/// </summary>
		public virtual CValidationResult Validate(int AuthUserID, Base.Business.Entities.CERepositoryCategoryField RepositoryCategoryField)
		{
			// No rules are checked, so the result is always a new, empty CValidationResult.
			CValidationResult valResult = new CValidationResult();

			return valResult;
		}

		/// <summary>
		/// This method can be used to perform an action on a single entity
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryField PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryCategoryField().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method can be used to perform an action on multiple entities, returns a query of the performing of the action
		/// </summary>
		public virtual Base.Business.Entities.CERepositoryCategoryFields PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryCategoryField().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// This method can be used to perform an action when you have a custom query that does not necessarily return that type
		/// of entity.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// The null transaction leaves the data layer to decide which connection it uses.
			return new CDARepositoryCategoryField().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// Performs an action on a collection of entities that does not necessarily return the type of entity that is the
		/// primary of this collection of processes
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDARepositoryCategoryField().PerformActionMultipleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// This method can be used to perform an action when you have a custom query that does not necessarily return that type
		/// of entity.
		/// </summary>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// The caller's cnnTx goes straight to the data layer. Unlike Save and Delete, this
			// method neither commits nor closes it.
			return new CDARepositoryCategoryField().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// Performs an action on a collection of entities that does not necessarily return the type of entity that is the
		/// primary of this collection of processes
		/// </summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDARepositoryCategoryField().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}
		//Don't add any methods below this line and don't change this line!
	}
} // End Namespace
