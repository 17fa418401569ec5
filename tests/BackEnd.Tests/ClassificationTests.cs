/*
 * Database tests for classifications, platforms, components and the link records between them.
 * They cover generic CRUD, the key filters of each service's GetByForeignKey, saving a platform
 * role together with its components, and SaveAll of layout contents. Tests take new ids from the
 * shared counter _next or from saved records, then compare the ids or names that the filtered
 * queries return. Group saves editor groups through the data-access class; these feed the
 * editor-group filters of platforms and layouts.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Xunit;

namespace BackEnd.Tests
{
    public class ClassificationTests : DbTest
    {

        /// <summary>
        /// Saves an editor group tying a classification-platform link to a component and returns
        /// its EditorGroupID.
        /// </summary>
        private static int Group(int classificationPlatform, int component)
        {
            return new CDAEditorGroup().Save(0, new CEEditorGroup { ClassificationPlatformID = classificationPlatform, ComponentID = component }, null).EditorGroupID;
        }

        [Fact]
        public void RecordsOfPlatformsClassificationsAndTheirLinksSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSPlatform(), s => new CEPlatform { Name = s });
            Crud.Check(new CSComponent(), s => new CEComponent { LinkEditorForeignTypeID = 1, Name = s });
            Crud.Check(new CSClassification(), s => new CEClassification { Name = s });
            Crud.Check(new CSClassificationPlatform(), s => new CEClassificationPlatform { ClassificationID = 1, PlatformID = 1, Name = s });
            // ++_next runs on every call of the factory, so each record built gets a new parent
            // link id.
            Crud.Check(new CSClassificationPlatformComponent(), s => new CEClassificationPlatformComponent { ClassificationPlatformID = ++_next, ComponentID = 1, Name = s });
            Crud.Check(new CSClassificationPlatformRole(), s => new CEClassificationPlatformRole { ClassificationID = 1, PlatformID = 1, Name = s });
            Crud.Check(new CSClassificationPlatformRoleComponent(), s => new CEClassificationPlatformRoleComponent { RoleID = 1, ComponentID = 1, IsActive = true, Name = s });
            Crud.Check(new CSClassificationLayoutContent(), s => new CEClassificationLayoutContent { ClassificationID = ++_next, ComponentID = 1, LayoutTypeID = 1, Name = s });
        }

        [Fact]
        public void PlatformsAndLinksFilterThroughClassificationsAndEditorGroups()
        {
            int c = new CSClassification().Save(0, null, new CEClassification { Name = "c" }, "").ClassificationID;
            // Three platforms and two components; only p[0] and p[1] get linked to c, so p[2]
            // stays unlinked.
            int[] p = Enumerable.Range(0, 3).Select(i => new CSPlatform().Save(0, null, new CEPlatform { Name = "p" }, "").PlatformID).ToArray();
            int[] k = Enumerable.Range(0, 2).Select(i => new CSComponent().Save(0, null, new CEComponent { Name = "k" }, "").ComponentID).ToArray();
            CSClassificationPlatform links = new CSClassificationPlatform();
            int cp1 = links.Save(0, null, new CEClassificationPlatform { ClassificationID = c, PlatformID = p[0] }, "").ID;
            int cp2 = links.Save(0, null, new CEClassificationPlatform { ClassificationID = c, PlatformID = p[1] }, "").ID;
            int group = Group(cp2, k[0]);
            Group(cp1, k[0]);
            Group(cp1, k[0]);

            CSPlatform platforms = new CSPlatform();
            // By classification: the two linked platforms. By editor group: only p[1], the
            // platform of that group's link. With no filter, the unlinked p[2] is included too.
            Assert.Equal(new[] { p[0], p[1] }, platforms.GetByForeignKey(0, c, 0).Select(x => x.PlatformID).ToArray());
            Assert.Equal(new[] { p[1] }, platforms.GetByForeignKey(0, 0, group).Select(x => x.PlatformID).ToArray());
            Assert.Contains(platforms.GetByForeignKey(0, 0, 0), x => x.PlatformID == p[2]);

            // Links filter by classification, or by platform, where p[0] has only cp1.
            Assert.Equal(new[] { cp1, cp2 }, links.GetByForeignKey(0, c, 0).Select(x => x.ID).ToArray());
            Assert.Equal(new[] { cp1 }, links.GetByForeignKey(0, 0, p[0]).Select(x => x.ID).ToArray());

            CSClassificationPlatformComponent components = new CSClassificationPlatformComponent();
            // cp1 gets both components and cp2 only k[0].
            foreach (var (cp, component) in new[] { (cp1, k[0]), (cp1, k[1]), (cp2, k[0]) })
                components.Save(0, null, new CEClassificationPlatformComponent { ClassificationPlatformID = cp, ComponentID = component }, "");
            // A last argument of -1 leaves the third filter off; for k[0], 1 keeps cp1 and 0 keeps
            // cp2.
            Assert.Equal(new[] { k[0], k[1] }, components.GetByForeignKey(0, cp1, 0, -1).Select(x => x.ComponentID).ToArray());
            Assert.Equal(new[] { cp1, cp2 }, components.GetByForeignKey(0, 0, k[0], -1).Select(x => x.ClassificationPlatformID).ToArray());
            Assert.Equal(new[] { cp1 }, components.GetByForeignKey(0, 0, k[0], 1).Select(x => x.ClassificationPlatformID).ToArray());
            Assert.Equal(new[] { cp2 }, components.GetByForeignKey(0, 0, k[0], 0).Select(x => x.ClassificationPlatformID).ToArray());

            CSClassificationLayoutContent layouts = new CSClassificationLayoutContent();
            foreach (var (component, layout) in new[] { (k[0], 1), (k[0], 2), (k[1], 1) })
                layouts.Save(0, null, new CEClassificationLayoutContent { ClassificationID = c, ComponentID = component, LayoutTypeID = layout }, "");
            // Classification c gives all three layouts, component k[1] its single type 1, layout
            // type 2 only k[0]; the editor group's component is k[0], so it gives types 1 and 2.
            Assert.Equal(3, layouts.GetByForeignKey(0, c, 0, 0, 0).Count);
            Assert.Equal(new[] { 1 }, layouts.GetByForeignKey(0, 0, k[1], 0, 0).Select(x => x.LayoutTypeID).ToArray());
            Assert.Equal(new[] { k[0] }, layouts.GetByForeignKey(0, c, 0, 2, 0).Select(x => x.ComponentID).ToArray());
            Assert.Equal(new[] { 1, 2 }, layouts.GetByForeignKey(0, 0, 0, 0, group).Select(x => x.LayoutTypeID).ToArray());
        }

        [Fact]
        public void KeyFiltersOfRolesAndComponentsSelectTheRightRows()
        {
            // New counter values for the classification and the link-editor foreign type, so the
            // counts below see only this test's rows.
            int c = ++_next, type = ++_next;
            string name = Unique("role");
            CSClassificationPlatformRole roles = new CSClassificationPlatformRole();
            int r1 = roles.Save(0, null, new CEClassificationPlatformRole { ClassificationID = c, PlatformID = 1, Name = name }, "").RoleID;
            roles.Save(0, null, new CEClassificationPlatformRole { ClassificationID = c, PlatformID = 2, Name = "other" }, "");
            // Classification alone gives both roles; adding platform 1, or searching by name
            // alone, leaves r1.
            Assert.Equal(2, roles.GetByForeignKey(0, c, 0, null).Count);
            Assert.Equal(new[] { r1 }, roles.GetByForeignKey(0, c, 1, null).Select(x => x.RoleID).ToArray());
            Assert.Equal(new[] { r1 }, roles.GetByForeignKey(0, 0, 0, name).Select(x => x.RoleID).ToArray());

            CSClassificationPlatformRoleComponent parts = new CSClassificationPlatformRoleComponent();
            // on has component 1, user role 5 and is active; off has component 2, no user role and
            // is inactive.
            parts.Save(0, null, new CEClassificationPlatformRoleComponent { RoleID = r1, ComponentID = 1, UserRoleID = 5, IsActive = true, Name = "on" }, "");
            parts.Save(0, null, new CEClassificationPlatformRoleComponent { RoleID = r1, ComponentID = 2, IsActive = false, Name = "off" }, "");
            // Arguments are role, component, user role and active flag. Component 0, and user role
            // 0 or null, turn those filters off. Active -1 turns the active filter off, while 0
            // keeps only inactive parts.
            Assert.Equal(2, parts.GetByForeignKey(0, r1, 0, 0, -1).Count);
            Assert.Equal("on", parts.GetByForeignKey(0, r1, 1, null, -1).Single().Name);
            Assert.Equal("on", parts.GetByForeignKey(0, r1, 0, 5, -1).Single().Name);
            Assert.Equal("off", parts.GetByForeignKey(0, r1, 0, 0, 0).Single().Name);

            CSComponent components = new CSComponent();
            int linked = components.Save(0, null, new CEComponent { LinkEditorForeignTypeID = type, Name = "linked" }, "").ComponentID;
            int plain = components.Save(0, null, new CEComponent { Name = "plain" }, "").ComponentID;
            // Only components with the given LinkEditorForeignTypeID come back; null returns all
            // components, these two in save order.
            Assert.Equal(new[] { linked }, components.GetByForeignKey(0, type).Select(x => x.ComponentID).ToArray());
            Assert.Equal(new[] { linked, plain }, components.GetByForeignKey(0, null).Select(x => x.ComponentID).Where(id => id == linked || id == plain).ToArray());
        }

        [Fact]
        public void PlatformRoleDeepSaveAddsUpdatesAndRemovesComponentsAndDeepGetReturnsThem()
        {
            CSClassificationPlatformRole svc = new CSClassificationPlatformRole();
            // The role and its two components, named b then a, are saved in one call.
            CEClassificationPlatformRole role = svc.Save(0, null, new CEClassificationPlatformRole
            {
                ClassificationID = 1,
                PlatformID = 2,
                Name = Unique("role"),
                RoleComponents = new[]
                {
                    new CEClassificationPlatformRoleComponent { ComponentID = 1, IsActive = true, Name = "b" },
                    new CEClassificationPlatformRoleComponent { ComponentID = 2, IsActive = false, Name = "a" }
                }
            }, "", null, true);

            CEClassificationPlatformRole loaded = svc.GetByPrimaryKey(0, role.RoleID, true);
            // A load with true returns components sorted by name, not in save order, each carrying
            // the new RoleID.
            Assert.Equal(new[] { "a", "b" }, loaded.RoleComponents.Select(x => x.Name).ToArray());
            Assert.All(loaded.RoleComponents, x => Assert.Equal(role.RoleID, x.RoleID));

            // kept is the component named a. b is dropped from the list and c is new, so this save
            // must update, delete and insert.
            CEClassificationPlatformRoleComponent kept = loaded.RoleComponents[0];
            kept.Name = "a2";
            loaded.RoleComponents = new[] { kept, new CEClassificationPlatformRoleComponent { ComponentID = 3, Name = "c" } };
            svc.Save(0, null, loaded, "", null, true);

            CEClassificationPlatformRoleComponent[] again = svc.GetByPrimaryKey(0, role.RoleID, true).RoleComponents;
            Assert.Equal(new[] { "a2", "c" }, again.Select(x => x.Name).ToArray());
            // The kept component keeps its RoleComponentID, so it was updated in place rather than
            // inserted again.
            Assert.Equal(kept.RoleComponentID, again[0].RoleComponentID);
            // Loading with false leaves RoleComponents null rather than empty.
            Assert.Null(svc.GetByPrimaryKey(0, role.RoleID, false).RoleComponents);
        }

        [Fact]
        public void LayoutContentSaveAllSavesTheListInOneTransaction()
        {
            CSClassificationLayoutContent svc = new CSClassificationLayoutContent();
            int c = ++_next;
            CEClassificationLayoutContents list = new CEClassificationLayoutContents
            {
                new CEClassificationLayoutContent { ClassificationID = c, ComponentID = 1, LayoutTypeID = 1 },
                new CEClassificationLayoutContent { ClassificationID = c, ComponentID = 2, LayoutTypeID = 1 }
            };
            // SaveAll returns the same list instance it was given.
            Assert.Same(list, svc.SaveAll(0, null, list, "", null, false));
            Assert.Equal(2, svc.GetByForeignKey(0, c, 0, 0, 0).Count);

            int failed = ++_next;
            // The null element makes SaveAll throw; the first, valid row must not remain
            // afterwards, so the list is saved whole or not at all.
            CEClassificationLayoutContents broken = new CEClassificationLayoutContents { new CEClassificationLayoutContent { ClassificationID = failed, ComponentID = 1, LayoutTypeID = 1 }, null };
            Assert.ThrowsAny<Exception>(() => svc.SaveAll(0, null, broken, "", null, false));
            Assert.Empty(svc.GetByForeignKey(0, failed, 0, 0, 0));
        }
    }
}
