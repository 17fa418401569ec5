#region namespaces

using Base.Business.Entities;
using Base.Business.Entities.Generated;
using Base.Data.DataAccess;
using Base.Data.DataAccess.Generated;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using System;
using System.IO;
using System.Linq;

#endregion

namespace Base.Business.Service
{
	/// <summary>
	/// This class manipulates a single record from the [KeyOpinionLeader] table.
	/// </summary>
	[Serializable]
	public class CSKeyOpinionLeader : Generated.CSKeyOpinionLeaderBase
	{
		#region Constructors

		/// <summary>
		/// Class constructor
		/// </summary>
		public CSKeyOpinionLeader()
		{
			
		}
		
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Gets a single record from the table based on the table's primary key.
		///
		/// </summary>
		/// <param name="AuthUserID">Authenticated user ID that is executing the current operation.</param>
		/// <param name="KeyOpinionLeader_ID">Represents the ID of the record to be retrieved from the database.</param>
		/// <param name="Deep_Load">Indicates the data load depth. When false, only the record in the [KeyOpinionLeader] will be retrieved in a flat structure. 
		/// When true, all the contained child data will be loaded in a hierarchical tree structure according to the data model.</param>
		/// <returns>A single record encapsulated within the <c ref="CEKeyOpinionLeader">CEKeyOpinionLeader</c> class.</returns>
		public override CEKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, bool Deep_Load)
		{
			// Passes -1 as CanAdmin, the same value Save uses when it reads existing resource
			// links.
			return GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Deep_Load, -1);
		}

		/// <summary>
		/// Gets a single record from the table based on the table's primary key.
		/// </summary>
		/// <param name="AuthUserID">Authenticated user ID that is executing the current operation.</param>
		/// <param name="KeyOpinionLeader_ID">Represents the ID of the record to be retrieved from the database.</param>
		/// <param name="Deep_Load">Indicates the data load depth. When false, only the record in the [KeyOpinionLeader] will be retrieved in a flat structure. 
		/// When true, all the contained child data will be loaded in a hierarchical tree structure according to the data model.</param>
		/// <param name="CanAdmin">Passed to the loading of the associated resources.</param>
		/// <returns>A single record encapsulated within the <c ref="CEKeyOpinionLeader">CEKeyOpinionLeader</c> class.</returns>
		public CEKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, bool Deep_Load, int CanAdmin)
		{
			// The base call loads the flat record; the four child lists below are filled only on a
			// deep load of a non-null record with a nonzero ID.
			CEKeyOpinionLeader record = (CEKeyOpinionLeader)base.GetByPrimaryKey(AuthUserID, KeyOpinionLeader_ID, Deep_Load);
			if (Deep_Load && record != null && KeyOpinionLeader_ID!=0)
			{
				record.Platforms = (new CSKeyOpinionLeaderPlatform()).GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, 0, enColKeyOpinionLeaderPlatform.ALL, true, 0, 0);
				record.Resources = (new CSRepositoryResourceKeyOpinionLeader()).GetByForeignKey(AuthUserID, 0, KeyOpinionLeader_ID, 0, null, CanAdmin, enColRepositoryResourceKeyOpinionLeader.ALL, true, 0, 0);
				record.Activities = (new CSKeyOpinionLeaderActivity()).GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, 0, null, enColKeyOpinionLeaderActivity.ALL, true, 0, 0);
				record.Events = (new CSKeyOpinionLeaderEvent()).GetByForeignKey(AuthUserID, KeyOpinionLeader_ID, 0, null, enColKeyOpinionLeaderEvent.ALL, true, 0, 0);

				//Ensure by design that we always return a not null detail list.
				if (record.Platforms == null) record.Platforms = new CEKeyOpinionLeaderPlatforms();
				// Any list the loaders return as null is replaced with an empty one, so callers
				// can enumerate the children without a null check.
				if (record.Resources == null) record.Resources = new CERepositoryResourceKeyOpinionLeaders();
				if (record.Activities == null) record.Activities = new CEKeyOpinionLeaderActivitys();
				if (record.Events == null) record.Events = new CEKeyOpinionLeaderEvents();
			}
			return record;
		}

		#endregion
		
        #region Public Save Methods

        /// <summary>
        /// Inserts or updates a record in the table.
        /// </summary>
        /// <param name="AuthUserID">Authenticated user ID that is executing the current operation.</param>
        /// <param name="appSettings">Application settings that holds information about the Environment and other application related properties.</param>
        /// <param name="KeyOpinionLeader">Represents the strongly typed [KeyOpinionLeader] record that will be saved in the database table.</param>
        /// <param name="saveComment">Represents a user comment associated with the save operation.</param>
        /// <param name="cnnTx">Represents the <c ref="CConnectionTx">database connection</c> that has an active transaction.</param>
        /// <param name="deepSave">Indicates if the child records and the profile image will be saved as well.</param>
        /// <returns>The saved record.</returns>
		public override CEKeyOpinionLeader Save(int AuthUserID, CEAppSettings appSettings, CEKeyOpinionLeader KeyOpinionLeader, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // Reuses the caller's connection when it has an open transaction, or opens one; every
            // step below runs in that single transaction and is committed or rolled back together.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Captured before the base save, which assigns the new ID on insert, so "insert"
                // still means the ID was 0 on entry.
                bool isInsert = KeyOpinionLeader.KeyOpinionLeaderID == 0;
                KeyOpinionLeader = (CEKeyOpinionLeader)base.Save(AuthUserID, appSettings, KeyOpinionLeader, saveComment, cnnTx, deepSave);

                if (deepSave)
				{
					// Start Save child children of type CEKeyOpinionLeaderPlatform
					//Delete the records not found in the new list that are currently in the database
					CDAKeyOpinionLeaderPlatform daKeyOpinionLeaderPlatform = new CDAKeyOpinionLeaderPlatform();
					// On insert nothing can exist in the database yet, so an empty previous list
					// skips the lookup and no rows are deleted.
					var prevKeyOpinionLeaderPlatforms = (isInsert || KeyOpinionLeader.KeyOpinionLeaderID==0) ? new CEKeyOpinionLeaderPlatforms() : daKeyOpinionLeaderPlatform.GetByForeignKey(AuthUserID, KeyOpinionLeader.KeyOpinionLeaderID, 0, enColKeyOpinionLeaderPlatform.PrimaryKey, true, 0, 0);
					if (prevKeyOpinionLeaderPlatforms == null) prevKeyOpinionLeaderPlatforms = new CEKeyOpinionLeaderPlatforms();
					if (KeyOpinionLeader.Platforms == null) KeyOpinionLeader.Platforms = new CEKeyOpinionLeaderPlatforms();

					// Children are matched on PlatformID, not on their own primary key; a previous
					// row whose PlatformID is missing from the new list is deleted. The deletes
					// run before the saves below.
					foreach (var keyOpinionLeaderPlatform in prevKeyOpinionLeaderPlatforms.Where(x=>!KeyOpinionLeader.Platforms.Any(o=>o.PlatformID==x.PlatformID)))
						daKeyOpinionLeaderPlatform.Delete(AuthUserID, keyOpinionLeaderPlatform, cnnTx);

					//Save all the records present in the new list
					foreach(CEKeyOpinionLeaderPlatform keyOpinionLeaderPlatform in KeyOpinionLeader.Platforms)
					{
						// The parent ID is stamped on every child because on insert the children
						// were built before the parent had an ID.
						keyOpinionLeaderPlatform.KeyOpinionLeaderID = KeyOpinionLeader.KeyOpinionLeaderID;
						daKeyOpinionLeaderPlatform.Save(AuthUserID, keyOpinionLeaderPlatform, cnnTx);
					}
					// End Save child children of type CEKeyOpinionLeaderPlatform

					// Start Save child children of type CERepositoryResourceKeyOpinionLeader
					//Delete the records not found in the new list that are currently in the database
					CDARepositoryResourceKeyOpinionLeader daRepositoryResourceKeyOpinionLeader = new CDARepositoryResourceKeyOpinionLeader();
					// Matched on ResourceID; -1 is passed as CanAdmin so the existing links are
					// read the same way GetByPrimaryKey reads them by default.
					var prevRepositoryResourceKeyOpinionLeaders = (isInsert || KeyOpinionLeader.KeyOpinionLeaderID==0) ? new CERepositoryResourceKeyOpinionLeaders() : daRepositoryResourceKeyOpinionLeader.GetByForeignKey(AuthUserID, 0, KeyOpinionLeader.KeyOpinionLeaderID, 0, null, -1, enColRepositoryResourceKeyOpinionLeader.PrimaryKey, true, 0, 0);
					if (prevRepositoryResourceKeyOpinionLeaders == null) prevRepositoryResourceKeyOpinionLeaders = new CERepositoryResourceKeyOpinionLeaders();
					if (KeyOpinionLeader.Resources == null) KeyOpinionLeader.Resources = new CERepositoryResourceKeyOpinionLeaders();

					foreach (var repositoryResourceKeyOpinionLeader in prevRepositoryResourceKeyOpinionLeaders.Where(x=>!KeyOpinionLeader.Resources.Any(o=>o.ResourceID==x.ResourceID)))
						daRepositoryResourceKeyOpinionLeader.Delete(AuthUserID, repositoryResourceKeyOpinionLeader, cnnTx);

					//Save all the records present in the new list
					foreach(CERepositoryResourceKeyOpinionLeader repositoryResourceKeyOpinionLeader in KeyOpinionLeader.Resources)
					{
						repositoryResourceKeyOpinionLeader.KeyOpinionLeaderID = KeyOpinionLeader.KeyOpinionLeaderID;
						daRepositoryResourceKeyOpinionLeader.Save(AuthUserID, repositoryResourceKeyOpinionLeader, cnnTx);
					}
					// End Save child children of type CERepositoryResourceKeyOpinionLeader

					// Start Save child children of type CEKeyOpinionLeaderActivity
					//Delete the records not found in the new list that are currently in the database
					CDAKeyOpinionLeaderActivity daKeyOpinionLeaderActivity = new CDAKeyOpinionLeaderActivity();
					var prevKeyOpinionLeaderActivitys = (isInsert || KeyOpinionLeader.KeyOpinionLeaderID==0) ? new CEKeyOpinionLeaderActivitys() : daKeyOpinionLeaderActivity.GetByForeignKey(AuthUserID, KeyOpinionLeader.KeyOpinionLeaderID, 0, null, enColKeyOpinionLeaderActivity.PrimaryKey, true, 0, 0);
					if (prevKeyOpinionLeaderActivitys == null) prevKeyOpinionLeaderActivitys = new CEKeyOpinionLeaderActivitys();
					if (KeyOpinionLeader.Activities == null) KeyOpinionLeader.Activities = new CEKeyOpinionLeaderActivitys();

					// Matched on ActivityID, with the same delete-then-save order as the
					// platforms.
					foreach (var keyOpinionLeaderActivity in prevKeyOpinionLeaderActivitys.Where(x=>!KeyOpinionLeader.Activities.Any(o=>o.ActivityID==x.ActivityID)))
						daKeyOpinionLeaderActivity.Delete(AuthUserID, keyOpinionLeaderActivity, cnnTx);

					//Save all the records present in the new list
					foreach(CEKeyOpinionLeaderActivity keyOpinionLeaderActivity in KeyOpinionLeader.Activities)
					{
						keyOpinionLeaderActivity.KeyOpinionLeaderID = KeyOpinionLeader.KeyOpinionLeaderID;

						daKeyOpinionLeaderActivity.Save(AuthUserID, keyOpinionLeaderActivity, cnnTx);
					}
					// End Save child children of type CEKeyOpinionLeaderActivity

					// Start Save child children of type CEKeyOpinionLeaderEvent
					//Delete the records not found in the new list that are currently in the database
					CDAKeyOpinionLeaderEvent daKeyOpinionLeaderEvent = new CDAKeyOpinionLeaderEvent();
					var prevKeyOpinionLeaderEvents = (isInsert || KeyOpinionLeader.KeyOpinionLeaderID==0) ? new CEKeyOpinionLeaderEvents() : daKeyOpinionLeaderEvent.GetByForeignKey(AuthUserID, KeyOpinionLeader.KeyOpinionLeaderID, 0, null, enColKeyOpinionLeaderEvent.PrimaryKey, true, 0, 0);
					if (prevKeyOpinionLeaderEvents == null) prevKeyOpinionLeaderEvents = new CEKeyOpinionLeaderEvents();
					if (KeyOpinionLeader.Events == null) KeyOpinionLeader.Events = new CEKeyOpinionLeaderEvents();

					// Matched on EventID, with the same delete-then-save order as the platforms.
					foreach (var keyOpinionLeaderEvent in prevKeyOpinionLeaderEvents.Where(x=>!KeyOpinionLeader.Events.Any(o=>o.EventID==x.EventID)))
						daKeyOpinionLeaderEvent.Delete(AuthUserID, keyOpinionLeaderEvent, cnnTx);

					//Save all the records present in the new list
					foreach(CEKeyOpinionLeaderEvent keyOpinionLeaderEvent in KeyOpinionLeader.Events)
					{
						keyOpinionLeaderEvent.KeyOpinionLeaderID = KeyOpinionLeader.KeyOpinionLeaderID;
						daKeyOpinionLeaderEvent.Save(AuthUserID, keyOpinionLeaderEvent, cnnTx);
					}
					// End Save child children of type CEKeyOpinionLeaderEvent

					// Save comments, if any.
					if (isInsert && KeyOpinionLeader.Comments != null)
					{
						//Save all the records present in the new list
						var daKeyOpinionLeaderComment = new CDAKeyOpinionLeaderComment();
						foreach(CEKeyOpinionLeaderComment comment in KeyOpinionLeader.Comments)
						{
							comment.KeyOpinionLeaderID = KeyOpinionLeader.KeyOpinionLeaderID;
							daKeyOpinionLeaderComment.Save(AuthUserID, comment, cnnTx);
						}
					}
				}

				#region Entity Layer Handler
				// The handler runs inside the same transaction, and the record it returns replaces
				// the one saved above.
				if (appSettings != null && appSettings.EntityLayerHandler != null)
					KeyOpinionLeader = (CEKeyOpinionLeader)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isInsert, KeyOpinionLeader, saveComment, cnnTx, deepSave);
				#endregion

				#region Upload Image to working folder
				// The image is moved only when the file name and both folder paths are non-empty;
				// an empty or null name skips the upload branch.
				if(deepSave && CLibraryUtils.ForceString(KeyOpinionLeader.UploadProfileImageFileName) != "" && CLibraryUtils.ForceString(KeyOpinionLeader.BaseUploadFolderPath) != "" && CLibraryUtils.ForceString(KeyOpinionLeader.BaseDestinationFolderPath) != "")
				{
					var profileImageFullPath = Path.Combine(KeyOpinionLeader.BaseUploadFolderPath, KeyOpinionLeader.UploadProfileImageFileName);
					// The combined path is checked to resolve inside the upload folder, so a file
					// name that climbs out of it, or a rooted name that Path.Combine keeps as is,
					// is never moved.
					if (IsPathInsideFolder(profileImageFullPath, KeyOpinionLeader.BaseUploadFolderPath) && File.Exists(profileImageFullPath))
					{
						var destinationFolder = KeyOpinionLeader.BaseDestinationFolderPath;
						if (!Directory.Exists(destinationFolder))
							CUtils.CreateDirectory(destinationFolder);

						// Delete previous profile images that might have different extensions than our new one
						var files = Directory.GetFiles(destinationFolder, string.Format("{0}.*", KeyOpinionLeader.KeyOpinionLeaderID));
						foreach (var file in files)
							File.Delete(file);

						// A file move cannot be rolled back; if the database commit fails later,
						// the image is already in place and the old images are already gone.
						File.Move(profileImageFullPath, Path.Combine(destinationFolder, string.Format("{0}{1}", KeyOpinionLeader.KeyOpinionLeaderID, Path.GetExtension(profileImageFullPath))));
					}
				}
				else if (deepSave && KeyOpinionLeader.IsDeleteProfileImage)
				{
					// Delete profile image from working folder
					var destinationFolder = KeyOpinionLeader.BaseDestinationFolderPath;
					if (Directory.Exists(destinationFolder))
					{
						var files = Directory.GetFiles(destinationFolder, string.Format("{0}.*", KeyOpinionLeader.KeyOpinionLeaderID));
						foreach (var file in files)
							File.Delete(file);
					}
				}
				#endregion

				#region Set return variables not serialized to screen
				// These one-shot request flags are cleared so that saving the returned record
				// again does not repeat the upload or the delete.
				if (deepSave)
				{
					KeyOpinionLeader.UploadProfileImageFileName = default(string);
					KeyOpinionLeader.IsDeleteProfileImage = default(bool);
				}
				#endregion

				// Committed only after the file operations; an exception thrown by them rolls back
				// all the database changes above.
				cnnTx.Commit();
                return KeyOpinionLeader;
            }
            catch (Exception exc)
            {
                cnnTx.Rollback();
                // Rethrowing with "throw exc" resets the exception's stack trace to this point.
                throw exc;
            }
            finally
            {
                // The connection is closed on every path, after a commit or after a rollback.
                cnnTx.Close();
            }
        }

        #endregion

		#region Private Methods

		/// <summary>
		/// True when the full path of path lies under folder, compared case-insensitively.
		/// </summary>
		private static bool IsPathInsideFolder(string path, string folder)
		{
			var folderFullPath = Path.GetFullPath(folder);
			if (!folderFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				folderFullPath += Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(folderFullPath, StringComparison.OrdinalIgnoreCase);
		}

		#endregion
	}
}//End of namespace Base.Business.Service
