/*
 * Tests the event and activity services and their platform and activity-event link services. They
 * cover record round trips, the foreign-key filters and deep save and deep get. A deep save syncs
 * speakers, platforms, repository resources and activity-event links, and a deep get loads them
 * back sorted. Platform saves real platform rows so that link rows refer to named platforms, which
 * the deep gets sort by. The repository resources come from KeyOpinionLeaderTests.Resource, with
 * one resource owned by the caller and one by another user, to exercise the ownership filter of
 * deep get.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class EventActivityTests : DbTest
    {
        /// <summary>
        /// Saves a platform with the given name and returns its id. The deep-get tests assert
        /// platform names and their alphabetical order, so the platform rows must exist.
        /// </summary>
        private static int Platform(string name)
        {
            return new CSPlatform().Save(0, null, new CEPlatform { Name = name }, "").PlatformID;
        }

        [Fact]
        public void RecordsOfEventsActivitiesAndTheirLinksSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSEvent(), s => new CEEvent { Name = s, UserID = 4 });
            Crud.Check(new CSEventPlatform(), s => new CEEventPlatform { EventID = ++_next, PlatformID = Platform(s), Name = s }, linked: true);
            Crud.Check(new CSActivity(), s => new CEActivity { Name = s, Code = "A1" });
            // Each factory call saves a fresh activity, so every link points at an existing
            // activity row.
            Crud.Check(new CSActivityEvent(), s => new CEActivityEvent { ActivityID = new CSActivity().Save(0, null, new CEActivity { Name = s }, "").ActivityID, EventID = 1, ActivityName = s }, linked: true);
            Crud.Check(new CSActivityPlatform(), s => new CEActivityPlatform { ActivityID = ++_next, PlatformID = Platform(s), Name = s }, linked: true);
        }

        [Fact]
        public void ForeignKeyFiltersSelectTheRightRows()
        {
            string tag = Unique("ev");
            int user = ++_next;
            CSEvent events = new CSEvent();
            // named carries the tag in its Name and coded carries it in its Code, so the search
            // mode can be told apart.
            CEEvent named = events.Save(0, null, new CEEvent { UserID = user, Name = tag + " congress", Code = "C-1" }, "");
            CEEvent coded = events.Save(0, null, new CEEvent { UserID = user, Name = "meeting", Code = tag + "-2" }, "");
            // With search text tag, mode 1 matches on Name (named only), mode 0 matches on Code
            // (coded only), and -1 matches either. A null search returns both of the user's
            // events.
            Assert.Equal(new[] { named.EventID }, events.GetByForeignKey(0, user, tag, 1).Select(e => e.EventID));
            Assert.Equal(new[] { coded.EventID }, events.GetByForeignKey(0, user, tag, 0).Select(e => e.EventID));
            Assert.Equal(2, events.GetByForeignKey(0, user, tag, -1).Count);
            Assert.Equal(2, events.GetByForeignKey(0, user, null, 1).Count);

            CSActivity activities = new CSActivity();
            CEActivity aNamed = activities.Save(0, null, new CEActivity { UserID = user, Name = tag + " workshop" }, "");
            CEActivity aCoded = activities.Save(0, null, new CEActivity { UserID = user, Name = "webinar", Code = tag }, "");
            Assert.Equal(new[] { aNamed.ActivityID }, activities.GetByForeignKey(0, user, tag, 1).Select(a => a.ActivityID));
            // Passing null for the user and mode 0 still finds the activity whose Code equals tag.
            Assert.Equal(new[] { aCoded.ActivityID }, activities.GetByForeignKey(0, null, tag, 0).Select(a => a.ActivityID));

            int ev = ++_next, act = ++_next;
            new CSEventPlatform().Save(0, null, new CEEventPlatform { EventID = ev, PlatformID = 5 }, "");
            new CSEventPlatform().Save(0, null, new CEEventPlatform { EventID = ev, PlatformID = 6 }, "");
            // A platform of 0 leaves the platform unconstrained, so both of ev's links are
            // returned.
            Assert.Equal(new[] { ev }, new CSEventPlatform().GetByForeignKey(0, ev, 6).Select(p => p.EventID));
            Assert.Equal(2, new CSEventPlatform().GetByForeignKey(0, ev, 0).Count);
            new CSActivityPlatform().Save(0, null, new CEActivityPlatform { ActivityID = act, PlatformID = 5 }, "");
            Assert.Single(new CSActivityPlatform().GetByForeignKey(0, act, 5));
            Assert.Empty(new CSActivityPlatform().GetByForeignKey(0, act, 6));
            new CSActivityEvent().Save(0, null, new CEActivityEvent { ActivityID = act, EventID = ev }, "");
            // 0 on either side of the activity-event filter means that side is not constrained.
            Assert.Equal(new[] { act }, new CSActivityEvent().GetByForeignKey(0, 0, ev).Select(l => l.ActivityID));
            Assert.Equal(new[] { ev }, new CSActivityEvent().GetByForeignKey(0, act, 0).Select(l => l.EventID));
        }

        [Fact]
        public void EventDeepSaveSyncsSpeakersPlatformsResourcesAndActivitiesAndDeepGetLoadsThem()
        {
            int owner = ++_next;
            // mine belongs to owner and theirs to another user. A deep get with 1 returns only the
            // caller's resources and with 0 only the others'.
            int mine = KeyOpinionLeaderTests.Resource(owner), theirs = KeyOpinionLeaderTests.Resource(owner + 1);
            int k1 = ++_next, k2 = ++_next, zeta = Platform("Zeta"), alpha = Platform("Alpha"), mid = Platform("Mid");
            CSActivity activities = new CSActivity();
            // The activity names are b, a and c, so the deep get below orders the activities by
            // name as a2, a1, and a3 later sorts last.
            int a1 = activities.Save(0, null, new CEActivity { Name = "b" }, "").ActivityID, a2 = activities.Save(0, null, new CEActivity { Name = "a" }, "").ActivityID;
            int a3 = activities.Save(0, null, new CEActivity { Name = "c" }, "").ActivityID;
            CSEvent svc = new CSEvent();
            // The speakers are saved with Order 2 and 1 and come back ordered by Order as k2, k1.
            // The platforms Zeta, Alpha and Mid come back sorted by name.
            CEEvent ev = svc.Save(owner, null, new CEEvent
            {
                Name = Unique("event"),
                KeyOpinionLeaders = new CEKeyOpinionLeaderEvents { new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = k1, Order = 2 }, new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = k2, Order = 1 } },
                Platforms = new CEEventPlatforms { new CEEventPlatform { PlatformID = zeta }, new CEEventPlatform { PlatformID = alpha }, new CEEventPlatform { PlatformID = mid } },
                Resources = new CERepositoryResourceEvents { new CERepositoryResourceEvent { ResourceID = mine }, new CERepositoryResourceEvent { ResourceID = theirs } },
                Activities = new CEActivityEvents { new CEActivityEvent { ActivityID = a1 }, new CEActivityEvent { ActivityID = a2 } }
            }, "new", null, true);

            CEEvent loaded = svc.GetByPrimaryKey(owner, ev.EventID, true);
            Assert.Equal(new[] { k2, k1 }, loaded.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Equal(new[] { "Alpha", "Mid", "Zeta" }, loaded.Platforms.Select(p => p.Name));
            Assert.Equal(new[] { "a", "b" }, loaded.Activities.Select(a => a.ActivityName));
            Assert.Equal(new[] { a2, a1 }, loaded.Activities.Select(a => a.ActivityID));
            Assert.Equal(2, loaded.Resources.Count);
            Assert.Equal(new[] { mine }, svc.GetByPrimaryKey(owner, ev.EventID, true, 1).Resources.Select(r => r.ResourceID));
            Assert.Equal(new[] { theirs }, svc.GetByPrimaryKey(owner, ev.EventID, true, 0).Resources.Select(r => r.ResourceID));

            // The update removes k1 and mine, clears all platforms by setting the list to null,
            // and adds a3. The deep save replaces each stored list with the one given.
            loaded.KeyOpinionLeaders.RemoveAll(k => k.KeyOpinionLeaderID == k1);
            loaded.Platforms = null;
            loaded.Resources.RemoveAll(r => r.ResourceID == mine);
            loaded.Activities.Add(new CEActivityEvent { ActivityID = a3 });
            svc.Save(owner, null, loaded, "update", null, true);

            CEEvent again = svc.GetByPrimaryKey(owner, ev.EventID, true);
            Assert.Equal(new[] { k2 }, again.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Empty(again.Platforms);
            Assert.Equal(new[] { theirs }, again.Resources.Select(r => r.ResourceID));
            // The existing activities keep their name order a2, a1, and the added a3 ("c") follows
            // them.
            Assert.Equal(new[] { a2, a1, a3 }, again.Activities.Select(a => a.ActivityID));
            // The link is visible from the activity side too: a deep get of a3 reports the event's
            // name.
            Assert.Equal(ev.Name, new CSActivity().GetByPrimaryKey(0, a3, true).Events.Single().EventName);
        }

        [Fact]
        public void ActivityDeepSaveSyncsSpeakersEventsPlatformsAndResourcesAndDeepGetLoadsThem()
        {
            int owner = ++_next;
            int mine = KeyOpinionLeaderTests.Resource(owner), theirs = KeyOpinionLeaderTests.Resource(owner + 1);
            int k1 = ++_next, k2 = ++_next, b = Platform("B"), a = Platform("A"), c = Platform("C");
            // The events are named y and x, so the deep get returns them by name as e2, e1.
            int e1 = new CSEvent().Save(0, null, new CEEvent { Name = "y" }, "").EventID, e2 = new CSEvent().Save(0, null, new CEEvent { Name = "x" }, "").EventID;
            CSActivity svc = new CSActivity();
            CEActivity act = svc.Save(owner, null, new CEActivity
            {
                Name = Unique("activity"),
                KeyOpinionLeaders = new CEKeyOpinionLeaderActivitys { new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = k1, Order = 2 }, new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = k2, Order = 1 } },
                Events = new CEActivityEvents { new CEActivityEvent { EventID = e1 }, new CEActivityEvent { EventID = e2 } },
                Platforms = new CEActivityPlatforms { new CEActivityPlatform { PlatformID = b }, new CEActivityPlatform { PlatformID = a } },
                Resources = new CERepositoryResourceActivitys { new CERepositoryResourceActivity { ResourceID = mine }, new CERepositoryResourceActivity { ResourceID = theirs } }
            }, "new", null, true);

            CEActivity loaded = svc.GetByPrimaryKey(owner, act.ActivityID, true);
            Assert.Equal(new[] { k2, k1 }, loaded.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Equal(new[] { "x", "y" }, loaded.Events.Select(e => e.EventName));
            Assert.Equal(new[] { "A", "B" }, loaded.Platforms.Select(p => p.Name));
            Assert.Equal(2, loaded.Resources.Count);
            Assert.Equal(new[] { mine }, svc.GetByPrimaryKey(owner, act.ActivityID, true, 1).Resources.Select(r => r.ResourceID));

            // Setting KeyOpinionLeaders and Resources to null clears them. RemoveAt(0) removes the
            // first loaded event, e2 ("x"), because the list was loaded sorted by name.
            loaded.KeyOpinionLeaders = null;
            loaded.Events.RemoveAt(0);
            loaded.Platforms.Add(new CEActivityPlatform { PlatformID = c });
            loaded.Resources = null;
            svc.Save(owner, null, loaded, "update", null, true);

            CEActivity again = svc.GetByPrimaryKey(owner, act.ActivityID, true);
            Assert.Empty(again.KeyOpinionLeaders);
            Assert.Equal(new[] { e1 }, again.Events.Select(e => e.EventID));
            // The added platform C sorts after A and B.
            Assert.Equal(new[] { "A", "B", "C" }, again.Platforms.Select(p => p.Name));
            Assert.Empty(again.Resources);
        }
    }
}
