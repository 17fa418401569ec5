/*
 * Database-backed tests for CSApplicationBase: the summary and calendar views over key opinion
 * leaders, events and activities, per-user permission lookup, user listing, a modification key,
 * SQL column checks and the table-existence cache. The view tests call Seed first. They then query
 * with the per-instance _tag as search text and compare each row as its entity type name joined to
 * its id. The permission and user tests build platform roles through PlatformRole. The cache
 * test's order matters: check, create the table, check again, clear the cache, then check once
 * more.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>An entity whose table ("CacheProbe") the schema does not define.</summary>
    public class CECacheProbe : Welravia.Library.Entities.CEntityBase { }

    public class ApplicationViewTests : DbTest
    {

        /// <summary>
        /// Passed as search text to every view query; the expected row lists assume no other rows
        /// match it.
        /// </summary>
        private readonly string _tag = Unique("view");
        /// <summary>
        /// A new counter value used as the calling user id in Summary and as owner of Ann and the
        /// congress, so the canAdmin cases can split owned rows from the rest.
        /// </summary>
        private readonly int _owner = ++_next;
        private CEKeyOpinionLeader _ann, _bob;
        private CEEvent _congress;
        private CEActivity _dinner;

        /// <summary>Ann speaks at the congress (owned by the caller, on platform 9, in May); Bob at the dinner (New Year's, linked to the congress).</summary>
        private void Seed()
        {
            // Ann and Bob are saved first because the event and activity link rows need their ids;
            // only Ann gets the caller as CompanyUserID.
            _ann = new CSKeyOpinionLeader().Save(0, null, new CEKeyOpinionLeader { Name = _tag + " Ann", CompanyUserID = _owner }, "");
            _bob = new CSKeyOpinionLeader().Save(0, null, new CEKeyOpinionLeader { Name = _tag + " Bob" }, "");
            // The dinner spans the turn of the year from 2031 into 2032, so it belongs to both
            // calendars; its owner is _owner + 1, not the caller, and it must exist before the
            // congress links to its ActivityID.
            _dinner = new CSActivity().Save(0, null, new CEActivity { Name = _tag + " Dinner", UserID = _owner + 1, StartDate = new DateTime(2031, 12, 30), EndDate = new DateTime(2032, 1, 2),
                KeyOpinionLeaders = new CEKeyOpinionLeaderActivitys { new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = _bob.KeyOpinionLeaderID } } }, "", null, true);
            // The congress carries three kinds of link (Ann as speaker, platform 9, the dinner),
            // and these are what the Event, Platform and Activity filters below walk.
            _congress = new CSEvent().Save(0, null, new CEEvent { Name = _tag + " Congress", UserID = _owner, StartDate = new DateTime(2031, 5, 10), EndDate = new DateTime(2031, 5, 12),
                KeyOpinionLeaders = new CEKeyOpinionLeaderEvents { new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = _ann.KeyOpinionLeaderID } },
                Platforms = new CEEventPlatforms { new CEEventPlatform { PlatformID = 9 } },
                Activities = new CEActivityEvents { new CEActivityEvent { ActivityID = _dinner.ActivityID } } }, "", null, true);
        }

        /// <summary>
        /// Build the same type-plus-id string that Summary makes per row; an event with id 42 gives
        /// "Event42".
        /// </summary>
        private string Kol(CEKeyOpinionLeader k) { return "KeyOpinionLeader" + k.KeyOpinionLeaderID; }
        private string Ev() { return "Event" + _congress.EventID; }
        private string Act() { return "Activity" + _dinner.ActivityID; }

        private string[] Summary(string viewType, int filterID, string filterType, int canAdmin, bool asc = true, int pageSize = 0, int pageNum = 0)
        {
            // Fixes the caller to _owner and the search to _tag; pageSize and pageNum of 0 pass
            // through, and the unpaged cases rely on them returning every row.
            return new CSApplicationBase().KOL_SummaryView(_owner, viewType, filterID, filterType, _tag, canAdmin, asc, pageSize, pageNum).Select(r => r.EntityType + r.EntityID).ToArray();
        }

        [Fact]
        public void SummaryViewPagesSearchesAndFiltersByViewTypeFilterAndCanAdmin()
        {
            Seed();
            // With no view type, no filter and canAdmin -1, all four seeded rows come back:
            // speakers first, then the event, then the activity.
            Assert.Equal(new[] { Kol(_ann), Kol(_bob), Ev(), Act() }, Summary(null, 0, null, -1));
            // An empty view type acts like null. Pages count from 1: in descending order the rows
            // run Activity, Event, Bob, Ann, so page 2 of size 2 is Bob then Ann.
            Assert.Equal(new[] { Kol(_bob), Kol(_ann) }, Summary("", 0, null, -1, false, 2, 2));
            Assert.Equal(new[] { Ev() }, Summary("Event", 0, null, -1));
            // Filtering by the congress yields its speaker and its linked dinner, but not Bob, who
            // is linked only to the dinner.
            Assert.Equal(new[] { Kol(_ann), Ev(), Act() }, Summary(null, _congress.EventID, "Event", -1));
            Assert.Equal(new[] { Ev() }, Summary(null, 9, "Platform", -1));
            // Filtering by Bob yields him and the dinner he speaks at; the congress is not reached
            // through the dinner's link.
            Assert.Equal(new[] { Kol(_bob), Act() }, Summary(null, _bob.KeyOpinionLeaderID, "KeyOpinionLeader", -1));
            // Filtering by the dinner reaches the congress through the event-activity link, as
            // well as Bob.
            Assert.Equal(new[] { Kol(_bob), Ev(), Act() }, Summary(null, _dinner.ActivityID, "Activity", -1));
            // canAdmin 1 keeps the rows tied to the caller (Ann by CompanyUserID, the congress by
            // UserID); 0 keeps the rest: Bob with no owner and the dinner owned by _owner + 1.
            Assert.Equal(new[] { Kol(_ann), Ev() }, Summary(null, 0, null, 1));
            Assert.Equal(new[] { Kol(_bob), Act() }, Summary(null, 0, null, 0));
            // An unrecognised filter type returns no rows rather than being ignored.
            Assert.Empty(Summary(null, 1, "Unknown", -1));
            // Caller id 0 still finds the congress, and rows carry the entity Name as well as type
            // and id.
            Assert.Equal(_tag + " Congress", new CSApplicationBase().KOL_SummaryView(0, "Event", 0, null, _tag, -1, true, 0, 0).Single().Name);
        }

        [Fact]
        public void CalendarViewGivesTheEventsActivitiesAndSpeakersOfTheYear()
        {
            Seed();
            CSApplicationBase svc = new CSApplicationBase();
            CEntityCalendarSummaryBases year = svc.KOL_CalendarView(0, null, 0, null, _tag, 2031);
            // The May congress and its speaker Ann come before the December dinner and its speaker
            // Bob.
            Assert.Equal(new[] { Ev(), Kol(_ann), Act(), Kol(_bob) }, year.Select(r => r.EntityType + r.EntityID));
            // Ann's row carries the congress end date, so speaker rows take their dates from the
            // entity they speak at.
            Assert.Equal(new DateTime(2031, 5, 12), year[1].EndDate);
            // The dinner ends in 2032, so it and its speaker also appear in the 2032 calendar.
            Assert.Equal(new[] { Act(), Kol(_bob) }, svc.KOL_CalendarView(0, null, 0, null, _tag, 2032).Select(r => r.EntityType + r.EntityID));
            Assert.Equal(new[] { Act() }, svc.KOL_CalendarView(0, "Activity", 0, null, _tag, 2031).Select(r => r.EntityType + r.EntityID));
            // The KeyOpinionLeader view filtered by the congress leaves only its speaker.
            Assert.Equal(new[] { Kol(_ann) }, svc.KOL_CalendarView(0, "KeyOpinionLeader", _congress.EventID, "Event", _tag, 2031).Select(r => r.EntityType + r.EntityID));
            // No seeded entity touches 2030.
            Assert.Empty(svc.KOL_CalendarView(0, null, 0, null, _tag, 2030));
        }

        private static int PlatformRole(int classification, int platform, params CEClassificationPlatformRoleComponent[] components)
        {
            // Saves a role for one classification and platform with the given components, under a
            // name from Unique, and returns the new RoleID.
            return new CSClassificationPlatformRole().Save(0, null, new CEClassificationPlatformRole { ClassificationID = classification, PlatformID = platform, Name = Unique("role"), RoleComponents = components }, "", null, true).RoleID;
        }

        [Fact]
        public void EffectiveUserPermissionsGiveTheActiveComponentsOfTheUsersPlatformRoles()
        {
            int classification = ++_next;
            // The editor role has active component 1 and inactive component 2; only the first may
            // show up below.
            int editor = PlatformRole(classification, 1, new CEClassificationPlatformRoleComponent { ComponentID = 1, UserRoleID = 10, IsActive = true }, new CEClassificationPlatformRoleComponent { ComponentID = 2, UserRoleID = 10 });
            int viewer = PlatformRole(classification, 2, new CEClassificationPlatformRoleComponent { ComponentID = 3, UserRoleID = 11, IsActive = true });
            // A third role on platform 3 is never assigned to the user, so its component must not
            // appear.
            PlatformRole(classification, 3, new CEClassificationPlatformRoleComponent { ComponentID = 4, UserRoleID = 12, IsActive = true });
            CEUser user = new CSUser().Save(0, null, new CEUser { Username = Unique("perm"),
                UserClassificationPlatformRoles = new[] { new CEUserClassificationPlatformRole { RoleID = editor }, new CEUserClassificationPlatformRole { RoleID = viewer } } }, "", null, true);

            CSApplicationBase svc = new CSApplicationBase();
            // Each string is platform/component/role, where the role part is the component's
            // UserRoleID (10, 11), not the platform role's id.
            string[] expected = { "1/1/10", "2/3/11" };
            Assert.Equal(expected, svc.EffectiveUserPermissions(user.UserID).Select(p => p.PlatformID + "/" + p.ComponentID + "/" + p.RoleID));
            // The overload taking a leading 0 must give the same list, with every entry tagged
            // with the new classification.
            Assert.Equal(expected, svc.EffectiveUserPermissions(0, user.UserID).Select(p => p.PlatformID + "/" + p.ComponentID + "/" + p.RoleID));
            Assert.All(svc.EffectiveUserPermissions(0, user.UserID), p => Assert.Equal(classification, p.ClassificationID));

            // Once the user is saved as deleted, no permissions remain.
            user.IsDeleted = true;
            new CSUser().Save(0, null, user, "");
            Assert.Empty(svc.EffectiveUserPermissions(0, user.UserID));
        }

        [Fact]
        public void UserBaseSummaryPagesSortsSearchesAndFiltersUsers()
        {
            string tag = Unique("base");
            CSUser users = new CSUser();
            // role is a platform role with new classification and platform ids; roleID is a bare
            // counter value used only as b's plain user-role id.
            int role = PlatformRole(++_next, ++_next), roleID = ++_next;
            // Saved in the order c, a, b so that save order differs from username order.
            CEUser c = users.Save(0, null, new CEUser { Username = tag + "c", Email = "c@example.org" }, "");
            CEUser a = users.Save(0, null, new CEUser { Username = tag + "a", Email = tag + "@example.org" }, "");
            CEUser b = users.Save(0, null, new CEUser { Username = tag + "b", UserRoles = new[] { new CEUserRole { RoleID = roleID } },
                UserClassificationPlatformRoles = new[] { new CEUserClassificationPlatformRole { RoleID = role } } }, "", null, true);
            CEClassificationPlatformRole platformRole = new CSClassificationPlatformRole().GetByPrimaryKey(0, role);

            CSApplicationBase svc = new CSApplicationBase();
            int[] Ids(CUserBaseDetails list) { return list.Select(u => u.UserID).ToArray(); }
            // Ascending by username gives a, b, c; descending with 2 per page gives c, b on page 1
            // and a on page 2.
            Assert.Equal(new[] { a.UserID, b.UserID, c.UserID }, Ids(svc.UserBaseSummary(0, tag, (int)enColUser.Username)));
            Assert.Equal(new[] { c.UserID, b.UserID }, Ids(svc.UserBaseSummary(0, tag, (int)enColUser.Username, false, 2, 1)));
            Assert.Equal(new[] { a.UserID }, Ids(svc.UserBaseSummary(0, tag, (int)enColUser.Username, false, 2, 2)));
            // Only a's email contains the tag followed by '@', so the search also covers Email.
            Assert.Equal(new[] { a.UserID }, Ids(svc.UserBaseSummary(0, tag + "@")));
            // Each filter type picks b alone: by its user role, by its platform role, and by that
            // role's classification and platform read back from the saved role.
            Assert.Equal(new[] { b.UserID }, Ids(svc.UserBaseSummary(0, tag, 0, true, 0, 0, enCFilterUserBaseDetailsType.Role, roleID)));
            Assert.Equal(new[] { b.UserID }, Ids(svc.UserBaseSummary(0, tag, 0, true, 0, 0, enCFilterUserBaseDetailsType.ClassificationPlatformRole, role)));
            Assert.Equal(new[] { b.UserID }, Ids(svc.UserBaseSummary(0, tag, 0, true, 0, 0, enCFilterUserBaseDetailsType.Classification, platformRole.ClassificationID)));
            Assert.Equal(new[] { b.UserID }, Ids(svc.UserBaseSummary(0, tag, 0, true, 0, 0, enCFilterUserBaseDetailsType.Platform, platformRole.PlatformID)));
            // A null filter value turns the filter off, giving all three users.
            Assert.Equal(3, svc.UserBaseSummary(0, tag, 0, true, 0, 0, enCFilterUserBaseDetailsType.Role, null).Count);
            Assert.Equal("c@example.org", svc.UserBaseSummary(0, tag + "c").Single().Email);
        }

        [Fact]
        public void OnlineModelUserModificationKeyChangesWhenAUserOrTheirPlatformRoleChanges()
        {
            CSApplicationBase svc = new CSApplicationBase();
            // The key stays the same while nothing changes. It must change on a user insert, on an
            // update, and on adding or deleting a user's platform-role link.
            string first = svc.OnlineModelUserModificationKey(0);
            Assert.Equal(first, svc.OnlineModelUserModificationKey(0));

            CEUser user = new CSUser().Save(0, null, new CEUser { Username = Unique("key") }, "");
            string added = svc.OnlineModelUserModificationKey(0);
            Assert.NotEqual(first, added);

            user.Email = "changed@example.org";
            new CSUser().Save(0, null, user, "");
            string changed = svc.OnlineModelUserModificationKey(0);
            Assert.NotEqual(added, changed);

            CEUserClassificationPlatformRole link = new CSUserClassificationPlatformRole().Save(0, null, new CEUserClassificationPlatformRole { UserID = user.UserID, RoleID = PlatformRole(1, 1) }, "");
            string linked = svc.OnlineModelUserModificationKey(0);
            Assert.NotEqual(changed, linked);
            new CSUserClassificationPlatformRole().Delete(0, null, link);
            Assert.NotEqual(linked, svc.OnlineModelUserModificationKey(0));
        }

        [Fact]
        public void HasColumnSqlTellsWhetherTheSelectIsValid()
        {
            CSApplicationBase svc = new CSApplicationBase();
            // Counted before the checks so the last assert can show the DELETE inside the from
            // text did not run.
            int users = new CSUser().GetAll(0).Count;
            // A valid select with GROUP BY gives true; an unknown column, an unknown table or an
            // appended second statement gives false.
            Assert.True(svc.HasColumnSQL(0, "t.\"Username\", count(*)", "\"User\" t GROUP BY t.\"Username\""));
            Assert.False(svc.HasColumnSQL(0, "\"NoSuchColumn\"", "\"User\""));
            Assert.False(svc.HasColumnSQL(0, "1", "\"NoSuchTable\""));
            Assert.False(svc.HasColumnSQL(0, "1", "\"User\"; DELETE FROM \"User\""));
            Assert.Equal(users, new CSUser().GetAll(0).Count);
        }

        [Fact]
        public void ClearCacheEmptiesTheTableExistenceCache()
        {
            CDAApplicationBase da = new CDAApplicationBase();
            // The probe table does not exist yet, and this answer is kept in the cache.
            Assert.False(da.IsDefinedEntityTable<CECacheProbe>(0));
            CConnectionTx tx = CConnectionTx.GetConnectionTx(null);
            // The table is created with raw SQL through CConnectionTx, committed and closed,
            // bypassing CDAApplicationBase.
            using (Npgsql.NpgsqlCommand cmd = tx.CreateCommand("CREATE TABLE \"CacheProbe\" (\"ID\" integer)")) cmd.ExecuteNonQuery();
            tx.Commit();
            tx.Close();

            // Still false: the cached answer hides the new table until ClearCache runs.
            Assert.False(da.IsDefinedEntityTable<CECacheProbe>(0));
            new CSApplicationBase().ClearCache();
            Assert.True(da.IsDefinedEntityTable<CECacheProbe>(0));
            // Tables the schema defines are still found after the cache is cleared.
            Assert.True(da.IsDefinedEntityTable<CEUser>(0));
        }
    }
}
