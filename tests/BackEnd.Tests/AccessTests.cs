/*
 * Saves records through each service and reads them back through key, search and list calls,
 * checking which rows return, in what order, and how many archive entries the writes leave. It
 * also checks how a list save and a caller's entity layer handler take part. Ids come from ++_next
 * and names from Unique, and every count is taken under such an id or name, so other tests' rows
 * stay out of the numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Base.Business;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using Xunit;

namespace BackEnd.Tests
{
    public class AccessTests : DbTest
    {

        /// <summary>
        /// Stands in for a caller's entity layer: it records each save's isNew flag and marks the
        /// names it touches, so a test can see when the service calls it.
        /// </summary>
        private class TokenHandler : IEntityLayerHandler
        {
            /// <summary>
            /// Holds isNew for each Save in call order; a first save and a repeated save of one
            /// token are expected to give true, then false.
            /// </summary>
            public readonly List<bool> SavedNew = new List<bool>();

            /// <summary>
            /// The cast means only offline sync tokens fit here, and any other entity throws
            /// InvalidCastException. Returning the same entity puts the " handled" suffix on the
            /// service's result.
            /// </summary>
            public object Save(int AuthUserID, CEAppSettings appSettings, bool isNew, object entity, string saveComment, CConnectionTx cnnTx, bool deepSave)
            {
                SavedNew.Add(isNew);
                ((CEOfflineSyncToken)entity).Name += " handled";
                return entity;
            }

            /// <summary>
            /// A null name would become " populated", since C# concatenation treats null as an
            /// empty string.
            /// </summary>
            public void PopulateGetByPrimaryKey(int AuthUserID, CEAppSettings appSettings, object entity, bool deepLoad)
            {
                ((CEOfflineSyncToken)entity).Name += " populated";
            }
        }

        /// <summary>
        /// Each factory puts s into the record; most take a fresh ++_next for a user, role or
        /// platform key. The offline sync token keeps UserID 4, and the component setting stores s
        /// in Value under a fixed Name.
        /// </summary>
        [Fact]
        public void RecordsOfRolesAndUserDataSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSRole(), s => new CERole { RoleName = s, IsActiveUserFilter = true });
            Crud.Check(new CSRoleRanking(), s => new CERoleRanking { RoleID = ++_next, Name = s });
            Crud.Check(new CSUserAccountHistory(), s => new CEUserAccountHistory { UserID = ++_next, Name = s });
            Crud.Check(new CSUserCache(), s => new CEUserCache { UserID = ++_next, Name = s });
            Crud.Check(new CSUserClassificationComponentSetting(), s => new CEUserClassificationComponentSetting { UserID = ++_next, ClassificationID = 1, ComponentID = 2, Name = "layout", Value = s });
            Crud.Check(new CSUserContentExport(), s => new CEUserContentExport { ClassificationPlatformID = 1, UserID = ++_next, EditorGroupID = 2, Name = s });
            Crud.Check(new CSUserEditorAnnouncement(), s => new CEUserEditorAnnouncement { UserID = ++_next, AnnouncementID = 3, Name = s });
            Crud.Check(new CSOfflineSyncToken(), s => new CEOfflineSyncToken { UserID = 4, Name = s });
            Crud.Check(new CSPlatformDefaultRequestRole(), s => new CEPlatformDefaultRequestRole { PlatformID = ++_next, RoleID = 5, Name = s });
        }

        [Fact]
        public void RecordsOfSettingsAndModulesSaveLoadSearchAndDelete()
        {
            // Share types are the only records here that are checked with archived: false.
            Crud.Check(new CSShareType(), s => new CEShareType { Name = s }, archived: false);
            Crud.Check(new CSConfiguration(), s => new CEConfiguration { Name = s });
            Crud.Check(new CSModule(), s => new CEModule { ModuleTypeID = 1, Name = s });
            Crud.Check(new CSModuleType(), s => new CEModuleType { Name = s });
        }

        /// <summary>
        /// The key here is the string MappingUserID. b is saved under user, while a is saved under
        /// another id and then moved to user, so loading a by key shows the update, and
        /// GetByForeignKey(user) is expected to return a, then b.
        /// </summary>
        [Fact]
        public void PresentationBuilderDetailRecordsByTheirMappingKey()
        {
            CSUserPresentationBuilderDetail svc = new CSUserPresentationBuilderDetail();
            string tag = Unique("map");
            int user = ++_next;
            CEUserPresentationBuilderDetail a = svc.Save(0, null, new CEUserPresentationBuilderDetail { MappingUserID = tag + "a", UserID = ++_next }, "");
            CEUserPresentationBuilderDetail b = svc.Save(0, null, new CEUserPresentationBuilderDetail { MappingUserID = tag + "b", UserID = user }, "");
            CEUserPresentationBuilderDetail c = svc.Save(0, null, new CEUserPresentationBuilderDetail { MappingUserID = tag + "c", UserID = ++_next }, "");
            a.UserID = user;
            svc.Save(0, null, a, "");

            Assert.Equal(user, svc.GetByPrimaryKey(0, tag + "a").UserID);
            Assert.Equal(new[] { tag + "a", tag + "b" }, svc.GetByForeignKey(0, user).Select(x => x.MappingUserID).ToArray());
            Assert.Contains(svc.GetAll(0), x => x.MappingUserID == tag + "c");
            // All three records share tag, so the search finds 3 and the top-1 search finds one.
            Assert.Equal(3, svc.GetSearch(0, tag, 0, 0).Count);
            Assert.Single(svc.GetSearchTop(0, tag, 1));

            svc.Delete(0, null, a);
            svc.Delete(0, null, new CEUserPresentationBuilderDetails { b, c });
            Assert.Empty(svc.GetSearch(0, tag, 0, 0));
            // There were seven writes in all: three first saves, the update of a, and three
            // deletes. Seven archive entries of this type with tag are therefore expected, one per
            // write.
            Assert.Equal(7, new CSArchive().GetAll(0).Count(x => x.EntityType == "CEUserPresentationBuilderDetail" && x.EntityJSON.Contains(tag)));
        }

        [Fact]
        public void KeyFiltersOfRolesUserDataAndModulesSelectTheRightRows()
        {
            // active and idle differ only in IsActiveUserFilter, and idle's name is name plus "x".
            // A second argument of 1 leaves idle out and 0 lets it in; -1 with name returns only
            // active, even though idle's name begins with name.
            string name = Unique("role");
            CSRole roles = new CSRole();
            int active = roles.Save(0, null, new CERole { RoleName = name, IsActiveUserFilter = true }, "").RoleID;
            int idle = roles.Save(0, null, new CERole { RoleName = name + "x", IsActiveUserFilter = false }, "").RoleID;
            Assert.Equal(new[] { active }, roles.GetByForeignKey(0, -1, name).Select(r => r.RoleID).ToArray());
            Assert.Contains(roles.GetByForeignKey(0, 0, null), r => r.RoleID == idle);
            Assert.DoesNotContain(roles.GetByForeignKey(0, 1, null), r => r.RoleID == idle);

            // Each pass saves rows keyed by u; the announcement, default role, module and setting
            // rows also take u1 in another key column. This lets one column be filtered while the
            // other is 0, and the two components per pass give 2 × 2 = 4 setting rows for u1.
            int u1 = ++_next, u2 = ++_next;
            foreach (int u in new[] { u1, u2 })
            {
                new CSRoleRanking().Save(0, null, new CERoleRanking { RoleID = u }, "");
                new CSUserAccountHistory().Save(0, null, new CEUserAccountHistory { UserID = u }, "");
                new CSUserCache().Save(0, null, new CEUserCache { UserID = u }, "");
                new CSOfflineSyncToken().Save(0, null, new CEOfflineSyncToken { UserID = u }, "");
                new CSUserEditorAnnouncement().Save(0, null, new CEUserEditorAnnouncement { UserID = u1, AnnouncementID = u }, "");
                new CSPlatformDefaultRequestRole().Save(0, null, new CEPlatformDefaultRequestRole { PlatformID = u1, RoleID = u }, "");
                new CSModule().Save(0, null, new CEModule { ModuleTypeID = u1 }, "");
                foreach (int component in new[] { 1, 2 })
                    new CSUserClassificationComponentSetting().Save(0, null, new CEUserClassificationComponentSetting { UserID = u1, ClassificationID = u, ComponentID = component, Name = "n" }, "");
            }
            Assert.Equal(new[] { u1 }, new CSRoleRanking().GetByForeignKey(0, u1).Select(x => x.RoleID).ToArray());
            Assert.Equal(new[] { u2 }, new CSUserAccountHistory().GetByForeignKey(0, u2).Select(x => x.UserID).ToArray());
            Assert.Equal(new[] { u1 }, new CSUserCache().GetByForeignKey(0, u1).Select(x => x.UserID).ToArray());
            Assert.Equal(new[] { u2 }, new CSOfflineSyncToken().GetByForeignKey(0, u2).Select(x => x.UserID).ToArray());
            // A 0 key argument means no filter on that column, as these counts show: u1 as user
            // matches both announcements, and u2 as announcement matches one.
            Assert.Equal(2, new CSUserEditorAnnouncement().GetByForeignKey(0, u1, 0).Count);
            Assert.Single(new CSUserEditorAnnouncement().GetByForeignKey(0, 0, u2));
            Assert.Equal(2, new CSPlatformDefaultRequestRole().GetByForeignKey(0, u1, 0).Count);
            Assert.Single(new CSPlatformDefaultRequestRole().GetByForeignKey(0, 0, u2));
            Assert.Equal(2, new CSModule().GetByForeignKey(0, u1).Count);
            CSUserClassificationComponentSetting settings = new CSUserClassificationComponentSetting();
            // These lines expect 4 rows for u1, components 1 and 2 under classification u2, and
            // classifications u1 and u2 under component 2.
            Assert.Equal(4, settings.GetByForeignKey(0, u1, 0, 0).Count);
            Assert.Equal(new[] { 1, 2 }, settings.GetByForeignKey(0, 0, u2, 0).Select(x => x.ComponentID).ToArray());
            Assert.Equal(new[] { u1, u2 }, settings.GetByForeignKey(0, u1, 0, 2).Select(x => x.ClassificationID).ToArray());
        }

        [Fact]
        public void ListsWithoutFiltersComeSortedAndPaged()
        {
            string tag = Unique("list");
            CSShareType shares = new CSShareType();
            CEShareType b = shares.Save(0, null, new CEShareType { Name = tag + "b" }, "");
            CEShareType a = shares.Save(0, null, new CEShareType { Name = tag + "a" }, "");
            Assert.Contains(shares.GetByForeignKey(0), x => x.ShareTypeID == a.ShareTypeID);
            // Sorting by Name with ascending set to false is expected to put tag + "b" before tag
            // + "a".
            Assert.Equal(new[] { tag + "b", tag + "a" }, shares.GetSearchByForeignKey(0, tag, 0, 0, enColShareType.Name, false).Select(x => x.Name).ToArray());
            new CSConfiguration().Save(0, null, new CEConfiguration { Name = tag }, "");
            Assert.Contains(new CSConfiguration().GetByForeignKey(0), x => x.Name == tag);
            new CSModuleType().Save(0, null, new CEModuleType { Name = tag }, "");
            Assert.Contains(new CSModuleType().GetByForeignKey(0), x => x.Name == tag);
        }

        [Fact]
        public void ForcedDistinctDefaultRequestRoleRemovesThePlatformsOtherRoles()
        {
            CSPlatformDefaultRequestRole svc = new CSPlatformDefaultRequestRole();
            int platform = ++_next, other = ++_next;
            svc.Save(0, null, new CEPlatformDefaultRequestRole { PlatformID = platform, RoleID = 1 }, "");
            // platform gets roles 1 and 2 through saves whose last argument is false, and other
            // gets role 1.
            svc.Save(0, null, new CEPlatformDefaultRequestRole { PlatformID = platform, RoleID = 2 }, "", null, false, false);
            svc.Save(0, null, new CEPlatformDefaultRequestRole { PlatformID = other, RoleID = 1 }, "");
            Assert.Equal(2, svc.GetByForeignKey(0, platform, 0).Count);

            // Saving role 3 with the last argument true leaves 3 as platform's only default
            // request role, while other's single row stays.
            svc.Save(0, null, new CEPlatformDefaultRequestRole { PlatformID = platform, RoleID = 3 }, "", null, false, true);
            Assert.Equal(new[] { 3 }, svc.GetByForeignKey(0, platform, 0).Select(r => r.RoleID).ToArray());
            Assert.Single(svc.GetByForeignKey(0, other, 0));
        }

        [Fact]
        public void ContentExportSaveAllSavesTheListInOneTransaction()
        {
            CSUserContentExport svc = new CSUserContentExport();
            string tag = Unique("exp");
            int user = ++_next;
            CEUserContentExports list = new CEUserContentExports
            {
                new CEUserContentExport { UserID = user, ContentID = 1, Name = tag },
                new CEUserContentExport { UserID = user, ContentID = 2, Name = tag }
            };
            // SaveAll is expected to return the very list it was given.
            Assert.Same(list, svc.SaveAll(0, null, list, "", null));
            Assert.Equal(2, svc.GetSearch(0, tag, 0, 0).Count);

            string failed = Unique("exp");
            // The null second entry makes SaveAll throw. The first entry, though valid, must not
            // be found afterwards, so the list is saved or dropped as a whole.
            CEUserContentExports broken = new CEUserContentExports { new CEUserContentExport { UserID = user, ContentID = 3, Name = failed }, null };
            Assert.ThrowsAny<Exception>(() => svc.SaveAll(0, null, broken, "", null));
            Assert.Empty(svc.GetSearch(0, failed, 0, 0));
        }

        [Fact]
        public void ContentExportFiltersByKeysValidReferencesAndTheContentsEditorGroup()
        {
            // Builds a classification platform, a user, an editor group under that platform, and
            // two contents: inGroup inside that group and elsewhere in group + 1. missing is a
            // fresh id used as r3's value message, and missing + 1 as its statement.
            int cp = new CSClassificationPlatform().Save(0, null, new CEClassificationPlatform { Name = "cp" }, "").ID;
            int user = new CSUser().Save(0, null, new CEUser { Username = Unique("exp") }, "").UserID;
            int group = new CDAEditorGroup().Save(0, new CEEditorGroup { ClassificationPlatformID = cp }, null).EditorGroupID;
            int inGroup = new CSContent().Save(0, null, new CEContent { EditorGroupID = group }, "").ContentID;
            int elsewhere = new CSContent().Save(0, null, new CEContent { EditorGroupID = group + 1 }, "").ContentID;
            int missing = ++_next;
            CSUserContentExport svc = new CSUserContentExport();
            // r1 and r2 both carry cp and group but point at different contents; r3 carries only
            // the user and the two ids built from missing.
            svc.Save(0, null, new CEUserContentExport { ClassificationPlatformID = cp, UserID = user, EditorGroupID = group, ContentID = inGroup, Name = "r1" }, "");
            svc.Save(0, null, new CEUserContentExport { ClassificationPlatformID = cp, UserID = user, EditorGroupID = group, ContentID = elsewhere, Name = "r2" }, "");
            svc.Save(0, null, new CEUserContentExport { UserID = user, ValueMessageID = missing, StatementID = missing + 1, Name = "r3" }, "");
            // The names are sorted so the result does not depend on row order, and user is fixed
            // so only this test's rows count.
            string Rows(int cpId, int g, int c, int vm, int st, int valid, int context)
            {
                return string.Join(",", svc.GetByForeignKey(0, cpId, user, g, c, vm, st, valid, context).Select(x => x.Name).OrderBy(n => n));
            }

            Assert.Equal("r1,r2,r3", Rows(0, 0, 0, 0, 0, -1, 0));
            Assert.Equal("r1,r2", Rows(cp, 0, 0, 0, 0, -1, 0));
            Assert.Equal("r1,r2", Rows(0, group, 0, 0, 0, -1, 0));
            Assert.Equal("r2", Rows(0, 0, elsewhere, 0, 0, -1, 0));
            Assert.Equal("r3", Rows(0, 0, 0, missing, 0, -1, 0));
            Assert.Equal("r3", Rows(0, 0, 0, 0, missing + 1, -1, 0));
            // A validity of 1 keeps r1 and r2, whose contents were saved above, and 0 keeps r3,
            // whose ids came from ++_next rather than from saves; -1 applies no such filter.
            Assert.Equal("r1,r2", Rows(0, 0, 0, 0, 0, 1, 0));
            Assert.Equal("r3", Rows(0, 0, 0, 0, 0, 0, 0));
            // The last argument filters by the content's editor group: r2 also has EditorGroupID
            // group, but its content lies in group + 1, so only r1 matches.
            Assert.Equal("r1", Rows(0, 0, 0, 0, 0, -1, group));
        }

        [Fact]
        public void OfflineSyncTokenCallsTheCallersHandlerWhereOneIsHandedIn()
        {
            CSOfflineSyncToken svc = new CSOfflineSyncToken();
            TokenHandler handler = new TokenHandler();
            CEAppSettings settings = new CEAppSettings { EntityLayerHandler = handler };

            // With the handler set in the settings, Save returns the handler's changed entity, and
            // the load by key runs the handler's populate step. The expected "t populated", rather
            // than "t handled populated", shows that the stored name stayed "t".
            CEOfflineSyncToken token = svc.Save(0, settings, new CEOfflineSyncToken { UserID = 7, Name = "t" }, "");
            Assert.Equal("t handled", token.Name);
            Assert.Equal("t populated", svc.GetByPrimaryKey(0, settings, token.TokenID, false).Name);
            // No row has key -1, yet an object still comes back; its null name shows that the
            // handler's change did not reach it.
            Assert.Null(svc.GetByPrimaryKey(0, settings, -1, false).Name);
            svc.Save(0, settings, token, "");
            Assert.Equal(new[] { true, false }, handler.SavedNew.ToArray());

            // Without settings no handler runs, so the name comes back unchanged, here through a
            // deep load.
            CEOfflineSyncToken plain = svc.Save(0, null, new CEOfflineSyncToken { UserID = 7, Name = "p" }, "");
            Assert.Equal("p", svc.GetByPrimaryKey(0, null, plain.TokenID, true).Name);
        }
    }
}
