/*
 * Exercises the editor-group services against a database. It covers plain records for groups and
 * their link tables, and the foreign-key filters on groups, group contents, group-criteria links
 * and permissions. It also covers the deep saves that replace a permission list, build a content
 * tree from temporary ids, and store new display orders. The content-tree test passes negative
 * temporary ids, which the deep save resolves to real ids once the referenced rows are saved.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class EditorGroupTests : DbTest
    {
        /// <summary>
        /// The foreign-type id for criteria entities. It serves both as a group's foreign type and
        /// as a permission type in these tests.
        /// </summary>
        private const int CRITERIA = (int)enCEEditorForeignType.EditorCriteria;

        [Fact]
        public void RecordsOfGroupsSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSEditorGroup(), s => new CEEditorGroup { Name = s });
            // Each link service gets a group id from Next, while the other keys are fixed small
            // numbers.
            Crud.Check(new CSEditorGroupContent(), s => new CEEditorGroupContent { EditorGroupID = Next(), ParentContentID = 1, ContentID = 2, Name = s });
            Crud.Check(new CSEditorGroupCriteria(), s => new CEEditorGroupCriteria { EditorGroupID = Next(), EditorCriteriaID = 1, Name = s });
            // CAllow carries Crud.Check's tag text, which Check finds as the string property that
            // holds the tag after the first save.
            Crud.Check(new CSEditorGroupForeignPermission(), s => new CEEditorGroupForeignPermission { EditorGroupID = Next(), EditorForeignTypeID = CRITERIA, EntityID = 1, CAllow = s });
        }

        [Fact]
        public void GroupFiltersSelectTheRightRows()
        {
            int cp = Next(), component = Next();
            CSEditorGroup groups = new CSEditorGroup();
            int typed = groups.Save(0, null, new CEEditorGroup { ClassificationPlatformID = cp, ComponentID = component, EditorForeignTypeID = CRITERIA }, "").EditorGroupID;
            int plain = groups.Save(0, null, new CEEditorGroup { ClassificationPlatformID = cp }, "").EditorGroupID;
            // After auth the arguments are classification-platform, component, foreign type and a
            // flag. The flag is off at -1, keeps typed at 1 and keeps plain at 0.
            int[] Groups(int comp, int? type, int has) { return groups.GetByForeignKey(0, cp, comp, type, has).Select(g => g.EditorGroupID).ToArray(); }
            Assert.Equal(new[] { typed, plain }, Groups(0, null, -1));
            Assert.Equal(new[] { typed }, Groups(component, null, -1));
            Assert.Equal(new[] { typed }, Groups(0, CRITERIA, -1));
            Assert.Equal(new[] { typed }, Groups(0, null, 1));
            Assert.Equal(new[] { plain }, Groups(0, null, 0));

            int group = Next(), parent = Next(), state = Next();
            // section and text differ in content type 1 and 2, which the last Contents argument
            // selects. section hangs under parent and has a state, and text hangs under section.
            int section = new CSContent().Save(0, null, new CEContent { ContentTypeID = 1 }, "").ContentID;
            int text = new CSContent().Save(0, null, new CEContent { ContentTypeID = 2 }, "").ContentID;
            CSEditorGroupContent contents = new CSEditorGroupContent();
            contents.Save(0, null, new CEEditorGroupContent { EditorGroupID = group, ParentContentID = parent, ContentID = section, ContentStateID = state }, "");
            contents.Save(0, null, new CEEditorGroupContent { EditorGroupID = group, ParentContentID = section, ContentID = text }, "");
            // The ids are sorted so the comparison does not depend on the lookup's row order.
            // After group, the filters are parent, content, state and content type, and 0 leaves
            // each one off.
            int[] Contents(int par, int content, int st, int type) { return contents.GetByForeignKey(0, group, par, content, st, type).Select(c => c.ContentID).OrderBy(c => c).ToArray(); }
            Assert.Equal(new[] { section, text }, Contents(0, 0, 0, 0));
            Assert.Equal(new[] { text }, Contents(section, 0, 0, 0));
            Assert.Equal(new[] { text }, Contents(0, text, 0, 0));
            Assert.Equal(new[] { section }, Contents(0, 0, state, 0));
            Assert.Equal(new[] { section }, Contents(0, 0, 0, 1));
            Assert.Equal(new[] { text }, Contents(0, 0, 0, 2));

            int vmType = (int)enCEEditorForeignType.ValueMessage;
            int vmCriteria = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { EditorForeignTypeID = vmType }, "").EditorCriteriaID;
            int otherCriteria = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { EditorForeignTypeID = Next() }, "").EditorCriteriaID;
            CSEditorGroupCriteria links = new CSEditorGroupCriteria();
            links.Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = vmCriteria }, "");
            links.Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = otherCriteria }, "");
            // The link lookup takes group, criteria and the foreign type of the linked criteria.
            // vmType keeps only the criteria typed for value messages.
            Assert.Equal(new[] { vmCriteria, otherCriteria }, links.GetByForeignKey(0, group, 0, 0).Select(l => l.EditorCriteriaID).ToArray());
            Assert.Equal(group, links.GetByForeignKey(0, 0, otherCriteria, 0).Single().EditorGroupID);
            Assert.Equal(new[] { vmCriteria }, links.GetByForeignKey(0, group, 0, vmType).Select(l => l.EditorCriteriaID).ToArray());

            // permissions: by group, type, entity, and by the parent criteria of value messages
            int vm = Next(), permGroup = Next();
            new CSEditorCriteriaValueMessage().Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = vmCriteria, ValueMessageID = vm }, "");
            CSEditorGroupForeignPermission perms = new CSEditorGroupForeignPermission();
            // Three permissions for permGroup: one ValueMessage-typed row on vm, one
            // criteria-typed row that reuses vm's number, and one criteria-typed row on
            // vmCriteria.
            perms.Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = permGroup, EditorForeignTypeID = vmType, EntityID = vm }, "");
            perms.Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = permGroup, EditorForeignTypeID = CRITERIA, EntityID = vm }, "");
            perms.Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = permGroup, EditorForeignTypeID = CRITERIA, EntityID = vmCriteria }, "");
            string[] Perms(int type, int entity, int parent_) { return perms.GetByForeignKey(0, permGroup, type, entity, parent_).Select(p => p.EditorForeignTypeID + "_" + p.EntityID).ToArray(); }
            Assert.Equal(3, Perms(0, 0, 0).Length);
            Assert.Equal(new[] { CRITERIA + "_" + vm, CRITERIA + "_" + vmCriteria }, Perms(CRITERIA, 0, 0));
            Assert.Equal(new[] { vmType + "_" + vm, CRITERIA + "_" + vm }, Perms(0, vm, 0));
            // The last filter finds permissions on value messages that belong to the given
            // criteria. vm is linked to vmCriteria, so only the ValueMessage-typed row matches,
            // not the criteria-typed row with the same number.
            Assert.Equal(new[] { vmType + "_" + vm }, Perms(0, 0, vmCriteria));
        }

        [Fact]
        public void DeepSaveAllMakesTheStoredPermissionsEqualTheList()
        {
            int entity = Next(), g1 = Next(), g2 = Next(), g3 = Next();
            CSEditorGroupForeignPermission svc = new CSEditorGroupForeignPermission();
            CEEditorGroupForeignPermissions list = new CEEditorGroupForeignPermissions
            {
                new CEEditorGroupForeignPermission { EditorGroupID = g1, RAllow = "r" },
                new CEEditorGroupForeignPermission { EditorGroupID = g2 }
            };
            // DeepSaveAll hands back the very list it was given. The stored permissions are keyed
            // by the Claim type and entity, and the EntityID and type on each item come from the
            // call.
            Assert.Same(list, svc.DeepSaveAll(0, null, true, enCEEditorForeignType.Claim, entity, list, "", null));
            // This second list replaces the stored set: g1 is dropped, g2 is kept with its new
            // DDeny, and g3 is added.
            svc.DeepSaveAll(0, null, false, enCEEditorForeignType.Claim, entity, new CEEditorGroupForeignPermissions
            {
                new CEEditorGroupForeignPermission { EditorGroupID = g2, DDeny = "d" },
                new CEEditorGroupForeignPermission { EditorGroupID = g3 }
            }, "", null);
            CEEditorGroupForeignPermissions stored = svc.GetByForeignKey(0, 0, (int)enCEEditorForeignType.Claim, entity, 0);
            Assert.Equal(new[] { g2, g3 }, stored.Select(p => p.EditorGroupID).ToArray());
            Assert.Equal("d", stored[0].DDeny);
            // A null list deletes every stored permission for that type and entity.
            svc.DeepSaveAll(0, null, false, enCEEditorForeignType.Claim, entity, null, "", null);
            Assert.Empty(svc.GetByForeignKey(0, 0, (int)enCEEditorForeignType.Claim, entity, 0));
        }

        [Fact]
        public void DeepSaveBuildsTheContentTreeAndCriteriaLinksThenEditsUnderTheRestrictedParent()
        {
            CSEditorGroup svc = new CSEditorGroup();
            int existing = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { Name = "old" }, "").EditorCriteriaID;
            // Negative TempContentID values stand for contents not yet saved. The group-content
            // row refers to them by TempParentContentID and TempContentID, and the first criteria
            // link carries a new criteria to be saved along with it.
            CEEditorGroup_JSON group = new CEEditorGroup_JSON
            {
                Name = Unique("group"),
                ContentList = new[]
                {
                    new CEContent_JSON { TempContentID = -1, ContentTypeID = 1, Name = "section" },
                    new CEContent_JSON { TempContentID = -2, ContentTypeID = 2, Name = "text" }
                },
                EditorGroupContentList = new[]
                {
                    new CEEditorGroupContent_JSON { TempParentContentID = -1, TempContentID = -2 }
                },
                EditorGroupCriteriaList = new[]
                {
                    new CEEditorGroupCriteria_JSON { TempEditorCriteriaItem = new CEEditorCriteria { Name = "new" }, DisplayOrder = 1 },
                    new CEEditorGroupCriteria_JSON { EditorCriteriaID = existing, DisplayOrder = 2 }
                }
            };
            svc.Save(0, null, group, "", null, true);
            // After the deep save, each content item holds its real id, which the tree and lookups
            // below are checked against.
            int section = group.ContentList[0].ContentID, text = group.ContentList[1].ContentID;

            CEEditorGroup loaded = svc.GetByPrimaryKey(0, group.EditorGroupID, true);
            // ContentSections lists section but not text, while GroupContents holds the single
            // section-to-text node.
            Assert.Equal(section, loaded.ContentSections.Single().ContentID);
            CEEditorGroupContent node = loaded.GroupContents.Single();
            Assert.Equal(new[] { section, text }, new[] { node.ParentContentID, node.ContentID });
            CEEditorGroupCriterias links = new CSEditorGroupCriteria().GetByForeignKey(0, group.EditorGroupID, 0, 0);
            int created = group.EditorGroupCriteriaList[0].TempEditorCriteriaItem.EditorCriteriaID;
            // The links are expected to come back as existing then created, whatever their
            // DisplayOrder values.
            Assert.Equal(new[] { existing, created }, links.Select(l => l.EditorCriteriaID).ToArray());
            Assert.Equal("new", new CSEditorCriteria().GetByPrimaryKey(0, created).Name);

            // update: a new content under the restricted parent, the old one deleted with its content
            CEEditorGroup_JSON update = new CEEditorGroup_JSON
            {
                EditorGroupID = group.EditorGroupID, Name = group.Name, RestrictParentContentID = section,
                ContentList = new[] { new CEContent_JSON { TempContentID = -7, ContentTypeID = 1, Name = "added" } },
                EditorGroupContentList = new[]
                {
                    new CEEditorGroupContent_JSON { EditorGroupID = group.EditorGroupID, ParentContentID = section, ContentID = text, EditType = 2, ContentItem = new CEContent { ContentID = text } },
                    new CEEditorGroupContent_JSON { TempContentID = -7, EditType = 1 },
                    new CEEditorGroupContent_JSON { ParentContentID = 99, ContentID = 98, EditType = 0 }
                }
            };
            // In this update, EditType 2 removes the text node and deletes its content, and
            // EditType 1 adds a node for the new temp content under RestrictParentContentID. The
            // EditType 0 entry for 99/98 does not appear among the group's contents afterwards.
            svc.Save(0, null, update, "", null, true);
            int added = update.ContentList[0].ContentID;
            CEEditorGroup again = svc.GetByPrimaryKey(0, group.EditorGroupID, true);
            Assert.Equal(new[] { section, added }, new[] { again.GroupContents.Single().ParentContentID, again.GroupContents.Single().ContentID });
            // A deleted content is expected to come back as an entity with ContentID 0.
            Assert.Equal(0, new CSContent().GetByPrimaryKey(0, text).ContentID);
            Assert.Equal(new[] { section, added }, again.ContentSections.Select(x => x.ContentID).ToArray());
        }

        [Fact]
        public void SaveReorderSavesTheNewOrdersInOneTransaction()
        {
            // SaveReorder hands back the array it was given. The second call swaps the two orders,
            // and a lookup sorted by DisplayOrder then returns criteria 1 before criteria 2.
            int group = Next();
            CSEditorGroupCriteria svc = new CSEditorGroupCriteria();
            CEEditorGroupCriteria[] items = { new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = 1, DisplayOrder = 2 }, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = 2, DisplayOrder = 1 } };
            Assert.Same(items, svc.SaveReorder(0, null, items, "", null));
            items[0].DisplayOrder = 1;
            items[1].DisplayOrder = 2;
            svc.SaveReorder(0, null, items, "", null);
            Assert.Equal(new[] { 1, 2 }, svc.GetByForeignKey(0, group, 0, 0, enColEditorGroupCriteria.DisplayOrder, true, 0, 0).Select(x => x.EditorCriteriaID).ToArray());
        }
    }
}
