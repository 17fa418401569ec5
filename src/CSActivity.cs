/*
 * Loads and saves an activity together with four link collections: key opinion leaders, events,
 * platforms and repository resources. GetByPrimaryKey reads the activity through the generated
 * base and, on a deep load, fills each collection and swaps null results for empty ones. Save
 * writes the activity through the base. For each collection it then deletes stored link rows whose
 * linked ID is no longer in the entity and saves every row still present, stamped with the
 * activity's ID. All writes share one cnnTx, which is committed once at the end, rolled back on
 * any exception and closed in both cases.
 */
using System;
using Base.Business.Entities;
using System.Net.Mail;
using Welravia.Library;
using System.Security.Cryptography;
using System.Diagnostics;
using Welravia.Web.Utils;
using Base.Data.DataAccess;
using System.Linq;
using Microsoft.VisualBasic;
using System.Diagnostics;

/// <summary>
/// CustomeBusinessClass
/// </summary>	
namespace Base.Business.Service
{
	[Serializable]
	public class CSActivity : Generated.CSActivityBase
	{
		/// <summary>
		/// Overrides the generated lookup so that callers of the three-argument form get the
		/// resource load with CanAdmin set to -1.
		/// </summary>
		public override CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID, bool Deep_Load)
		{
			return GetByPrimaryKey(AuthUserID, Activity_ID, Deep_Load, -1);
		}

		/// <summary>
		/// CanAdmin is passed only to the repository resource lookup; the other three collections
		/// do not receive it.
		/// </summary>
		public CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID, bool Deep_Load, int CanAdmin = -1)
		{
			var returnManager = base.GetByPrimaryKey(AuthUserID, Activity_ID, Deep_Load);
			// Collections are loaded only for a deep load of an existing activity; an ID of 0 or a
			// null base result is returned untouched.
			if (Deep_Load && returnManager != null && Activity_ID != 0)
			{
				// Each child list is read by foreign key and sorted by its own column: leaders by
				// Order, events by EventName, platforms by Name, resources by
				// ResourceTypesActivity.
				returnManager.KeyOpinionLeaders = new CSKeyOpinionLeaderActivity().GetByForeignKey(AuthUserID, 0, Activity_ID, null, enColKeyOpinionLeaderActivity.Order, true, 0, 0);
                returnManager.Events = new CSActivityEvent().GetByForeignKey(AuthUserID, Activity_ID, 0, enColActivityEvent.EventName, true, 0, 0);
				returnManager.Platforms = new CSActivityPlatform().GetByForeignKey(AuthUserID, Activity_ID, 0, enColActivityPlatform.Name, true, 0, 0);
				returnManager.Resources = new CSRepositoryResourceActivity().GetByForeignKey(AuthUserID, 0, Activity_ID, 0, null, CanAdmin, enColRepositoryResourceActivity.ResourceTypesActivity, true, 0, 0);

				// Any lookup that returned null is replaced by an empty collection, so after a
				// deep load callers can enumerate all four lists without checking for null.
				if (returnManager.KeyOpinionLeaders == null) returnManager.KeyOpinionLeaders = new CEKeyOpinionLeaderActivitys();
				if (returnManager.Events == null) returnManager.Events = new CEActivityEvents();
				if (returnManager.Platforms == null) returnManager.Platforms = new CEActivityPlatforms();
				if (returnManager.Resources == null) returnManager.Resources = new CERepositoryResourceActivitys();
			}
			return returnManager;
		}

		public override CEActivity Save(int AuthUserID, CEAppSettings appSettings, CEActivity Activity, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
            CEActivity savedManager = Activity;
            
            // The object returned here is handed to base.Save, every data access call and the
            // entity layer handler, and it is committed only once, after all of them return.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Taken before base.Save. A zero ActivityID marks a new activity, for which no
                // stored link rows are read, and the flag is later passed to the entity layer
                // handler.
                bool isForInsert = savedManager.ActivityID == 0;
                // The entity returned by base.Save replaces the caller's object, and its
                // ActivityID is the value the child rows below are stamped with.
                savedManager = base.Save(AuthUserID, appSettings, savedManager, saveComment, cnnTx, deepSave);

                // Without deepSave the child collections on the entity are neither read nor
                // written.
                if (deepSave)
                {

                    #region KeyOpinionLeaders
                    var daKeyOpinionLeaders = new Data.DataAccess.CDAKeyOpinionLeaderActivity();
                    CEKeyOpinionLeaderActivitys keyOpinionLeaders = null;

                    // Stored rows are read only when updating an existing activity; a new one has
                    // none to compare against.
                    if (!isForInsert && savedManager.ActivityID != 0)
                        keyOpinionLeaders = daKeyOpinionLeaders.GetByForeignKey(AuthUserID, 0, savedManager.ActivityID, null, 0, true, 0, 0);

                    if (keyOpinionLeaders == null)
                        keyOpinionLeaders = new CEKeyOpinionLeaderActivitys();

                    if (savedManager.KeyOpinionLeaders == null)
                        savedManager.KeyOpinionLeaders = new CEKeyOpinionLeaderActivitys();

                    // Rows to remove are stored rows whose KeyOpinionLeaderID is absent from the
                    // incoming list. Example: with stored leaders 3, 5 and 8 and incoming 5 and 9,
                    // the rows for 3 and 8 are deleted.
                    var deletedKeyOpinionLeaders = (from oldKeyOpinionLeadership in keyOpinionLeaders
                                                    where !savedManager.KeyOpinionLeaders.Any(o => o.KeyOpinionLeaderID == oldKeyOpinionLeadership.KeyOpinionLeaderID)
                                                    select oldKeyOpinionLeadership);

                    foreach (CEKeyOpinionLeaderActivity keyOpinionLeadership in deletedKeyOpinionLeaders)
                    {
                        daKeyOpinionLeaders.Delete(AuthUserID, keyOpinionLeadership, cnnTx);
                    }

                    // Every incoming row is saved, including ones already stored, after its
                    // ActivityID is set so that new rows attach to this activity; in the example
                    // above, 5 and 9 are saved.
                    foreach (CEKeyOpinionLeaderActivity keyOpinionLeadership in savedManager.KeyOpinionLeaders)
                    {
                        keyOpinionLeadership.ActivityID = savedManager.ActivityID;
                        daKeyOpinionLeaders.Save(AuthUserID, keyOpinionLeadership, cnnTx);
                    }
                    #endregion

                    #region Events
                    // The events, platforms and resources sections repeat the leader steps,
                    // matching stored and incoming rows by EventID, PlatformID and ResourceID
                    // respectively.
                    var daActivityEvents = new Data.DataAccess.CDAActivityEvent();
                    CEActivityEvents activityEvents = null;

                    if (!isForInsert && savedManager.ActivityID != 0)
                        activityEvents = daActivityEvents.GetByForeignKey(AuthUserID, savedManager.ActivityID, 0, 0, true, 0, 0);

                    if (activityEvents == null)
                        activityEvents = new CEActivityEvents();

                    if (savedManager.Events == null)
                        savedManager.Events = new CEActivityEvents();

                    var deletedActivityEvents = (from oldActivityEvent in activityEvents
                                                where !savedManager.Events.Any(o => o.EventID == oldActivityEvent.EventID)
                                                select oldActivityEvent);

                    foreach (CEActivityEvent ActivityEvent in deletedActivityEvents)
                    {
                        daActivityEvents.Delete(AuthUserID, ActivityEvent, cnnTx);
                    }

                    foreach (CEActivityEvent ActivityEvent in savedManager.Events)
                    {
                        ActivityEvent.ActivityID = savedManager.ActivityID;
                        daActivityEvents.Save(AuthUserID, ActivityEvent, cnnTx);
                    }
                    #endregion

                    #region Platforms
                    var daPlatforms = new Data.DataAccess.CDAActivityPlatform();
                    CEActivityPlatforms platforms = null;

                    if (!isForInsert && savedManager.ActivityID != 0)
                        platforms = daPlatforms.GetByForeignKey(AuthUserID, savedManager.ActivityID, 0, 0, true, 0, 0);

                    if (platforms == null)
                        platforms = new CEActivityPlatforms();

                    if (savedManager.Platforms == null)
                        savedManager.Platforms = new CEActivityPlatforms();

                    var deletedPlatforms = (from oldPlatform in platforms
                                            where !savedManager.Platforms.Any(o => o.PlatformID == oldPlatform.PlatformID)
                                            select oldPlatform);

                    foreach (var platform in deletedPlatforms)
                    {
                        daPlatforms.Delete(AuthUserID, platform, cnnTx);
                    }

                    foreach (var platform in savedManager.Platforms)
                    {
                        platform.ActivityID = savedManager.ActivityID;
                        daPlatforms.Save(AuthUserID, platform, cnnTx);
                    }
                    #endregion

                    #region Resources
                    var daResources = new Data.DataAccess.CDARepositoryResourceActivity();
                    CERepositoryResourceActivitys resources = null;

                    // Stored resources are read with -1 in the argument position where
                    // GetByPrimaryKey passes CanAdmin.
                    if (!isForInsert && savedManager.ActivityID != 0)
                        resources = daResources.GetByForeignKey(AuthUserID, 0, savedManager.ActivityID, 0, null, -1, 0, true, 0, 0);

                    if (resources == null)
                        resources = new CERepositoryResourceActivitys();

                    if (savedManager.Resources == null)
                        savedManager.Resources = new CERepositoryResourceActivitys();

                    var deletedResources = (from oldResource in resources
                                            where !savedManager.Resources.Any(o => o.ResourceID == oldResource.ResourceID)
                                            select oldResource);

                    foreach (CERepositoryResourceActivity resource in deletedResources)
                    {
                        daResources.Delete(AuthUserID, resource, cnnTx);
                    }

                    foreach (CERepositoryResourceActivity resourceActivity in savedManager.Resources)
                    {
                        resourceActivity.ActivityID = savedManager.ActivityID;
                        daResources.Save(AuthUserID, resourceActivity, cnnTx);
                    }
                    #endregion
                }

                // The optional entity layer handler runs inside the same transaction before
                // commit, so an exception from it rolls back every write above. Its return value,
                // cast to CEActivity, becomes the result.
                if (appSettings != null && appSettings.EntityLayerHandler != null)
                {
                    savedManager = (CEActivity)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isForInsert, savedManager, saveComment, cnnTx, deepSave);
                }

                cnnTx.Commit();
                return savedManager;
            }
			catch (Exception err)
			{
				// Any failure, whether in base.Save, a child write or the handler, rolls back all
				// of them before the exception is rethrown.
				cnnTx.Rollback();
				throw err;
			}
			finally
			{
				// Runs after both commit and rollback.
				cnnTx.Close();
			}
		}



	}
}
