using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class EventActivityTests : DbTest
    {

        [Fact]
        public void RecordsOfEventsActivitiesAndTheirLinksSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSEvent(), s => new CEEvent { Name = s, UserID = 4 });
            Crud.Check(new CSEventPlatform(), s => new CEEventPlatform { EventID = ++_next, PlatformID = 1, Name = s });
            Crud.Check(new CSActivity(), s => new CEActivity { Name = s, Code = "A1" });
            Crud.Check(new CSActivityEvent(), s => new CEActivityEvent { ActivityID = ++_next, EventID = 1, ActivityName = s });
            Crud.Check(new CSActivityPlatform(), s => new CEActivityPlatform { ActivityID = ++_next, PlatformID = 1, Name = s });
        }

        [Fact]
        public void ForeignKeyFiltersSelectTheRightRows()
        {
            string tag = Unique("ev");
            int user = ++_next;
            CSEvent events = new CSEvent();
            CEEvent named = events.Save(0, null, new CEEvent { UserID = user, Name = tag + " congress", Code = "C-1" }, "");
            CEEvent coded = events.Save(0, null, new CEEvent { UserID = user, Name = "meeting", Code = tag + "-2" }, "");
            Assert.Equal(new[] { named.EventID }, events.GetByForeignKey(0, user, tag, 1).Select(e => e.EventID));
            Assert.Equal(new[] { coded.EventID }, events.GetByForeignKey(0, user, tag, 0).Select(e => e.EventID));
            Assert.Equal(2, events.GetByForeignKey(0, user, tag, -1).Count);
            Assert.Equal(2, events.GetByForeignKey(0, user, null, 1).Count);

            CSActivity activities = new CSActivity();
            CEActivity aNamed = activities.Save(0, null, new CEActivity { UserID = user, Name = tag + " workshop" }, "");
            CEActivity aCoded = activities.Save(0, null, new CEActivity { UserID = user, Name = "webinar", Code = tag }, "");
            Assert.Equal(new[] { aNamed.ActivityID }, activities.GetByForeignKey(0, user, tag, 1).Select(a => a.ActivityID));
            Assert.Equal(new[] { aCoded.ActivityID }, activities.GetByForeignKey(0, null, tag, 0).Select(a => a.ActivityID));

            int ev = ++_next, act = ++_next;
            new CSEventPlatform().Save(0, null, new CEEventPlatform { EventID = ev, PlatformID = 5 }, "");
            new CSEventPlatform().Save(0, null, new CEEventPlatform { EventID = ev, PlatformID = 6 }, "");
            Assert.Equal(new[] { ev }, new CSEventPlatform().GetByForeignKey(0, ev, 6).Select(p => p.EventID));
            Assert.Equal(2, new CSEventPlatform().GetByForeignKey(0, ev, 0).Count);
            new CSActivityPlatform().Save(0, null, new CEActivityPlatform { ActivityID = act, PlatformID = 5 }, "");
            Assert.Single(new CSActivityPlatform().GetByForeignKey(0, act, 5));
            Assert.Empty(new CSActivityPlatform().GetByForeignKey(0, act, 6));
            new CSActivityEvent().Save(0, null, new CEActivityEvent { ActivityID = act, EventID = ev }, "");
            Assert.Equal(new[] { act }, new CSActivityEvent().GetByForeignKey(0, 0, ev).Select(l => l.ActivityID));
            Assert.Equal(new[] { ev }, new CSActivityEvent().GetByForeignKey(0, act, 0).Select(l => l.EventID));
        }

        [Fact]
        public void EventDeepSaveSyncsSpeakersPlatformsResourcesAndActivitiesAndDeepGetLoadsThem()
        {
            int owner = ++_next;
            int mine = KeyOpinionLeaderTests.Resource(owner), theirs = KeyOpinionLeaderTests.Resource(owner + 1);
            int k1 = ++_next, k2 = ++_next, a1 = ++_next, a2 = ++_next, a3 = ++_next;
            CSEvent svc = new CSEvent();
            CEEvent ev = svc.Save(owner, null, new CEEvent
            {
                Name = Unique("event"),
                KeyOpinionLeaders = new CEKeyOpinionLeaderEvents { new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = k1, Order = 2 }, new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = k2, Order = 1 } },
                Platforms = new CEEventPlatforms { new CEEventPlatform { PlatformID = 1, Name = "Zeta" }, new CEEventPlatform { PlatformID = 2, Name = "Alpha" } },
                Resources = new CERepositoryResourceEvents { new CERepositoryResourceEvent { ResourceID = mine }, new CERepositoryResourceEvent { ResourceID = theirs } },
                Activities = new CEActivityEvents { new CEActivityEvent { ActivityID = a1, ActivityName = "b" }, new CEActivityEvent { ActivityID = a2, ActivityName = "a" } }
            }, "new", null, true);

            CEEvent loaded = svc.GetByPrimaryKey(owner, ev.EventID, true);
            Assert.Equal(new[] { k2, k1 }, loaded.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Equal(new[] { 2, 1 }, loaded.Platforms.Select(p => p.PlatformID));
            Assert.Equal(new[] { a2, a1 }, loaded.Activities.Select(a => a.ActivityID));
            Assert.Equal(2, loaded.Resources.Count);
            Assert.Equal(new[] { mine }, svc.GetByPrimaryKey(owner, ev.EventID, true, 1).Resources.Select(r => r.ResourceID));
            Assert.Equal(new[] { theirs }, svc.GetByPrimaryKey(owner, ev.EventID, true, 0).Resources.Select(r => r.ResourceID));

            loaded.KeyOpinionLeaders.RemoveAll(k => k.KeyOpinionLeaderID == k1);
            loaded.Platforms = null;
            loaded.Resources.RemoveAll(r => r.ResourceID == mine);
            loaded.Activities.Add(new CEActivityEvent { ActivityID = a3, ActivityName = "c" });
            svc.Save(owner, null, loaded, "update", null, true);

            CEEvent again = svc.GetByPrimaryKey(owner, ev.EventID, true);
            Assert.Equal(new[] { k2 }, again.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Empty(again.Platforms);
            Assert.Equal(new[] { theirs }, again.Resources.Select(r => r.ResourceID));
            Assert.Equal(new[] { a2, a1, a3 }, again.Activities.Select(a => a.ActivityID));
        }

        [Fact]
        public void ActivityDeepSaveSyncsSpeakersEventsPlatformsAndResourcesAndDeepGetLoadsThem()
        {
            int owner = ++_next;
            int mine = KeyOpinionLeaderTests.Resource(owner), theirs = KeyOpinionLeaderTests.Resource(owner + 1);
            int k1 = ++_next, k2 = ++_next, e1 = ++_next, e2 = ++_next;
            CSActivity svc = new CSActivity();
            CEActivity act = svc.Save(owner, null, new CEActivity
            {
                Name = Unique("activity"),
                KeyOpinionLeaders = new CEKeyOpinionLeaderActivitys { new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = k1, Order = 2 }, new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = k2, Order = 1 } },
                Events = new CEActivityEvents { new CEActivityEvent { EventID = e1, EventName = "y" }, new CEActivityEvent { EventID = e2, EventName = "x" } },
                Platforms = new CEActivityPlatforms { new CEActivityPlatform { PlatformID = 1, Name = "B" }, new CEActivityPlatform { PlatformID = 2, Name = "A" } },
                Resources = new CERepositoryResourceActivitys { new CERepositoryResourceActivity { ResourceID = mine }, new CERepositoryResourceActivity { ResourceID = theirs } }
            }, "new", null, true);

            CEActivity loaded = svc.GetByPrimaryKey(owner, act.ActivityID, true);
            Assert.Equal(new[] { k2, k1 }, loaded.KeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
            Assert.Equal(new[] { e2, e1 }, loaded.Events.Select(e => e.EventID));
            Assert.Equal(new[] { 2, 1 }, loaded.Platforms.Select(p => p.PlatformID));
            Assert.Equal(2, loaded.Resources.Count);
            Assert.Equal(new[] { mine }, svc.GetByPrimaryKey(owner, act.ActivityID, true, 1).Resources.Select(r => r.ResourceID));

            loaded.KeyOpinionLeaders = null;
            loaded.Events.RemoveAt(0);
            loaded.Platforms.Add(new CEActivityPlatform { PlatformID = 3, Name = "C" });
            loaded.Resources = null;
            svc.Save(owner, null, loaded, "update", null, true);

            CEActivity again = svc.GetByPrimaryKey(owner, act.ActivityID, true);
            Assert.Empty(again.KeyOpinionLeaders);
            Assert.Equal(new[] { e1 }, again.Events.Select(e => e.EventID));
            Assert.Equal(new[] { 2, 1, 3 }, again.Platforms.Select(p => p.PlatformID));
            Assert.Empty(again.Resources);
        }
    }
}
