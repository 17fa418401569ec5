/*
 * Loads and saves an event with four link collections: key opinion leaders, platforms, repository
 * resources and activities. It follows the same read, null-to-empty and delete-then-save steps as
 * the activity service, keyed by EventID. The activities collection edits CDAActivityEvent link
 * rows, the same kind the activity service edits through its events. Here those rows are looked up
 * by event ID and matched by ActivityID.
 */
using System;
using Base.Business.Entities;
using Welravia.Web.Utils;
using System.Linq;

namespace Base.Business.Service
{
	[Serializable]
	public class CSEvent : Generated.CSEventBase
	{
		/// <summary>
		/// The three-argument overload forwards with CanAdmin set to -1, which only the resource
		/// lookup uses.
		/// </summary>
		public override CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID, bool Deep_Load)
		{
			return GetByPrimaryKey(AuthUserID, Event_ID, Deep_Load, -1);
		}

		public CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID, bool Deep_Load, int CanAdmin = -1)
		{
			var returnManager = base.GetByPrimaryKey(AuthUserID, Event_ID, Deep_Load);

			// Nothing is attached for a shallow load, a null base result or an Event_ID of 0.
			if (Deep_Load && returnManager != null && Event_ID != 0)
			{
				returnManager.KeyOpinionLeaders = new CSKeyOpinionLeaderEvent().GetByForeignKey(AuthUserID, 0, Event_ID, null, enColKeyOpinionLeaderEvent.Order, true, 0, 0);
                returnManager.Platforms = new CSEventPlatform().GetByForeignKey(AuthUserID, Event_ID, 0, enColEventPlatform.Name, true, 0, 0);
				// Activities are read with the event ID in the third argument and 0 in the second,
				// the reverse of the activity service, and are sorted by ActivityName.
				returnManager.Activities = new CSActivityEvent().GetByForeignKey(AuthUserID, 0, Event_ID, enColActivityEvent.ActivityName, true, 0, 0);
				returnManager.Resources = new CSRepositoryResourceEvent().GetByForeignKey(AuthUserID, 0, Event_ID, 0, null, CanAdmin, enColRepositoryResourceEvent.ResourceTypesEvent, true, 0, 0);

				// Null lookups become empty collections, so callers can enumerate each list
				// without null checks.
				if (returnManager.KeyOpinionLeaders == null) returnManager.KeyOpinionLeaders = new CEKeyOpinionLeaderEvents();
				if (returnManager.Platforms == null) returnManager.Platforms = new CEEventPlatforms();
				if (returnManager.Activities == null) returnManager.Activities = new CEActivityEvents();
				if (returnManager.Resources == null) returnManager.Resources = new CERepositoryResourceEvents();
			}

			return returnManager;
		}

		public override CEEvent Save(int AuthUserID, CEAppSettings appSettings, CEEvent Event, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			CEEvent savedManager = Event;
            
            // Every write below uses this cnnTx. It is committed once, after the handler returns,
            // and rolled back on any exception.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
			{
                // Read before base.Save. A zero EventID means a new event, so no stored link rows
                // are loaded for comparison, and the flag is passed to the handler.
                bool isForInsert = savedManager.EventID == 0;
                savedManager = base.Save(AuthUserID, appSettings, savedManager, saveComment, cnnTx, deepSave);

                // Sections run in the order leaders, platforms, resources, activities. Each
                // deletes stored rows missing from the incoming list, then saves every incoming
                // row stamped with the saved EventID.
                if (deepSave)
				{

					#region KeyOpinionLeaders
					var daKeyOpinionLeaders = new Data.DataAccess.CDAKeyOpinionLeaderEvent();
                    CEKeyOpinionLeaderEvents keyOpinionLeaders = null;

                    if (!isForInsert && savedManager.EventID != 0)
                        keyOpinionLeaders = daKeyOpinionLeaders.GetByForeignKey(AuthUserID, 0, savedManager.EventID, null, 0, true, 0, 0);

                    if (keyOpinionLeaders == null)
                        keyOpinionLeaders = new CEKeyOpinionLeaderEvents();

                    if (savedManager.KeyOpinionLeaders == null)
                        savedManager.KeyOpinionLeaders = new CEKeyOpinionLeaderEvents();

                    // Example: with stored leader IDs 2 and 7 and incoming 7 and 4, the row for 2
                    // is deleted and rows 7 and 4 are saved.
                    var deletedKeyOpinionLeaders = (from oldKeyOpinionLeadership in keyOpinionLeaders
                                                    where !savedManager.KeyOpinionLeaders.Any(o => o.KeyOpinionLeaderID == oldKeyOpinionLeadership.KeyOpinionLeaderID)
                                                    select oldKeyOpinionLeadership);

                    foreach (CEKeyOpinionLeaderEvent keyOpinionLeadership in deletedKeyOpinionLeaders)
                    {
                        daKeyOpinionLeaders.Delete(AuthUserID, keyOpinionLeadership, cnnTx);
                    }

					foreach (CEKeyOpinionLeaderEvent keyOpinionLeadership in savedManager.KeyOpinionLeaders)
					{
						keyOpinionLeadership.EventID = savedManager.EventID;
						daKeyOpinionLeaders.Save(AuthUserID, keyOpinionLeadership, cnnTx);
					}
					#endregion

					#region Platforms
					var daPlatforms = new Data.DataAccess.CDAEventPlatform();
                    CEEventPlatforms platforms = null;

                    if (!isForInsert && savedManager.EventID != 0)
                        platforms = daPlatforms.GetByForeignKey(AuthUserID, savedManager.EventID, 0, 0, true, 0, 0);

                    if (platforms == null)
                        platforms = new CEEventPlatforms();

                    if (savedManager.Platforms == null)
                        savedManager.Platforms = new CEEventPlatforms();

                    var deletedPlatforms = (from oldPlatform in platforms
                                            where !savedManager.Platforms.Any(o => o.PlatformID == oldPlatform.PlatformID)
                                            select oldPlatform);

                    foreach (var platform in deletedPlatforms)
                    {
                        daPlatforms.Delete(AuthUserID, platform, cnnTx);
                    }

                    foreach (var platform in savedManager.Platforms)
                    {
                        platform.EventID = savedManager.EventID;
                        daPlatforms.Save(AuthUserID, platform, cnnTx);
                    }
					#endregion

					#region Resources
					var daResources = new Data.DataAccess.CDARepositoryResourceEvent();
                    CERepositoryResourceEvents resources = null;

                    // Stored resources are read with -1 where the deep load passes CanAdmin.
                    if (!isForInsert && savedManager.EventID != 0)
                        resources = daResources.GetByForeignKey(AuthUserID, 0, savedManager.EventID, 0, null, -1, 0, true, 0, 0);

                    if (resources == null)
                        resources = new CERepositoryResourceEvents();

                    if (savedManager.Resources == null)
                        savedManager.Resources = new CERepositoryResourceEvents();

                    var deletedResources = (from oldResource in resources
                                            where !savedManager.Resources.Any(o => o.ResourceID == oldResource.ResourceID)
                                            select oldResource);

                    foreach (CERepositoryResourceEvent resource in deletedResources)
                    {
                        daResources.Delete(AuthUserID, resource, cnnTx);
                    }

					foreach (CERepositoryResourceEvent ResourceEvent in savedManager.Resources)
					{
						ResourceEvent.EventID = savedManager.EventID;
						daResources.Save(AuthUserID, ResourceEvent, cnnTx);
					}
					#endregion
					
                    #region Activities
					var daActivityEvents = new Data.DataAccess.CDAActivityEvent();
					CEActivityEvents activityEvents = null;

					if (!isForInsert && savedManager.EventID != 0)
						activityEvents = daActivityEvents.GetByForeignKey(AuthUserID, 0, savedManager.EventID, 0, true, 0, 0);

					if (activityEvents == null)
						activityEvents = new CEActivityEvents();

					if (savedManager.Activities == null)
						savedManager.Activities = new CEActivityEvents();

					// Activity links are matched by ActivityID, so removing an activity from this
					// event deletes its link row through the same CDAActivityEvent type that the
					// activity service's Events section uses.
					var deletedActivityEvents = (from oldActivityEvent in activityEvents
												where !savedManager.Activities.Any(o => o.ActivityID == oldActivityEvent.ActivityID)
												select oldActivityEvent);

					foreach (CEActivityEvent ActivityEvent in deletedActivityEvents)
					{
						daActivityEvents.Delete(AuthUserID, ActivityEvent, cnnTx);
					}

					// Setting EventID attaches each incoming row to this event; its ActivityID is
					// kept as it came in on the entity.
					foreach (CEActivityEvent ActivityEvent in savedManager.Activities)
					{
						ActivityEvent.EventID = savedManager.EventID;
						daActivityEvents.Save(AuthUserID, ActivityEvent, cnnTx);
					}
					#endregion
				}

            // The optional handler runs before commit inside the transaction, and its result, cast
            // to CEEvent, replaces the returned entity.
            if (appSettings != null && appSettings.EntityLayerHandler != null)
            {
                savedManager = (CEEvent)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isForInsert, savedManager, saveComment, cnnTx, deepSave);
            }
				
				cnnTx.Commit();
				return savedManager;
			}
			catch (Exception err)
			{
				// Rolls back base.Save, all child writes and any handler work before rethrowing.
				cnnTx.Rollback();
				throw err;
			}
			finally
			{
				// Closes the transaction whether it was committed or rolled back.
				cnnTx.Close();
			}
		}
	}
}
