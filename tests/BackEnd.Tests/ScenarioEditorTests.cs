/*
 * Exercises the scenario editor services. Each gets the generic Crud.Check round; then situations,
 * rationales and their platform links are built through two helpers and read back through the
 * multi-key GetByForeignKey filters, deep gets and deep saves. Further tests cover the
 * modification key, cascading deletes and the temporary per-user filter values. Situation saves a
 * situation row, and Rationale saves a rationale with its platforms through the
 * situation-rationale link service, so most tests start from real linked rows keyed by fresh _next
 * values. Rows that are gone come back as entities with a zero ID, and the asserts rely on that
 * rather than on null.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;
using Xunit;

namespace BackEnd.Tests
{
    public class ScenarioEditorTests : DbTest
    {

        /// <summary>
        /// Saves a situation in the given classification and scenario group under a unique name and
        /// returns the generated SituationID.
        /// </summary>
        private static int Situation(int classification, int group)
        {
            return new CSEditorSituation().Save(0, null, new CEEditorSituation { ClassificationID = classification, ScenarioGroupID = group, Name = Unique("sit") }, "").SituationID;
        }

        /// <summary>A new rationale with its platforms, linked to the situation, through the link service.</summary>
        private static int Rationale(int situation, params int[] platforms)
        {
            // RationalePlatforms is created before AddRange is called, because AddRange on a null
            // list would throw.
            CEEditorRationale rationale = new CEEditorRationale { Text = Unique("why"), RationalePlatforms = new CEEditorRationalePlatforms() };
            rationale.RationalePlatforms.AddRange(platforms.Select(p => new CEEditorRationalePlatform { PlatformID = p }));
            CEEditorSituationRationale_JSON link = new CEEditorSituationRationale_JSON { SituationID = situation, RationaleItem = rationale };
            // The link service stores the embedded rationale and its platforms along with the
            // link. The returned link carries the rationale's new RationaleID, which callers use
            // as the rationale's key.
            return new CSEditorSituationRationale().Save(0, null, link, "", null, true).RationaleID;
        }

        [Fact]
        public void RecordsOfScenarioEditorServices()
        {
            Crud.Check(new CSEditorRationale(), s => new CEEditorRationale { Text = s });
            // Each built platform row gets a fresh RationaleID from ++_next, so no two rows from
            // the round share a link key.
            Crud.Check(new CSEditorRationalePlatform(), s => new CEEditorRationalePlatform { RationaleID = ++_next, PlatformID = 1, PSID1 = s });
            Crud.Check(new CSEditorSituation(), s => new CEEditorSituation { Name = s });
            Crud.Check(new CSEditorSituationRationale(), s => new CEEditorSituationRationale { SituationID = ++_next, RationaleID = 1, Name = s });
            Crud.Check(new CSEditorScenarioCategory(), s => new CEEditorScenarioCategory { CategoryName = s });
            Crud.Check(new CSEditorScenarioGroup(), s => new CEEditorScenarioGroup { Name = s });
            Crud.Check(new CSEditorScenarioGroupContent(), s => new CEEditorScenarioGroupContent { ClassificationID = ++_next, ScenarioGroupID = 1, Name = s });
            Crud.Check(new CSEditorScenarioGroupSectionContent(), s => new CEEditorScenarioGroupSectionContent { ClassificationID = ++_next, ScenarioGroupID = 1, ScenarioSectionID = 1, Name = s });
            Crud.Check(new CSEditorScenarioSection(), s => new CEEditorScenarioSection { Name = s });
        }

        [Fact]
        public void RecordsOfTemporaryFilterValues()
        {
            CSEditorTempUserFilterValue svc = new CSEditorTempUserFilterValue();
            string filter = Unique("f");
            int user = ++_next;
            // Two values under one filter and user that differ in entity type and item, so each
            // lookup below can tell them apart.
            CEEditorTempUserFilterValue a = svc.Save(0, null, new CEEditorTempUserFilterValue { FilterID = filter, UserID = user, EntityTypeID = 1, ItemID = 10 }, "");
            CEEditorTempUserFilterValue b = svc.Save(0, null, new CEEditorTempUserFilterValue { FilterID = filter, UserID = user, EntityTypeID = 2, ItemID = 20 }, "");
            // The primary key is the whole tuple of filter, user, entity type and item.
            Assert.Equal(10, svc.GetByPrimaryKey(0, filter, user, 1, 10).ItemID);
            // Entity type 2 narrows the user's filter to b alone.
            Assert.Equal(new[] { 20 }, svc.GetByForeignKey(0, user, filter, 2).Select(v => v.ItemID));
            Assert.Contains(svc.GetAll(0), v => v.FilterID == filter);
            // GetSearch by the filter name finds both values, whatever their entity type.
            Assert.Equal(2, svc.GetSearch(0, filter, 0, 0).Count);
            svc.Delete(0, null, new CEEditorTempUserFilterValues { a, b });
            // Entity type 0 matches every type, so an empty result shows both values are gone.
            Assert.Empty(svc.GetByForeignKey(0, user, filter, 0));
            // The filter name is unique, so the four archive rows carrying it come from this
            // test's writes: the two saves and the two deleted values.
            Assert.Equal(4, new CSArchive().GetAll(0).Count(x => x.EntityType == "CEEditorTempUserFilterValue" && x.EntityJSON.Contains(filter)));
        }

        [Fact]
        public void ScenarioFiltersSelectThroughSituationsPlatformsAndEditorGroups()
        {
            // Six fresh keys: two classifications, two scenario groups and two platforms, so each
            // filter below can only match rows built in this test.
            int c1 = ++_next, c2 = ++_next, g1 = ++_next, g2 = ++_next, p = ++_next, q = ++_next;
            int s1 = Situation(c1, g1), s2 = Situation(c2, g2);
            // s1 sits in c1 and g1 with rationale r1 on platform p; s2 sits in c2 and g2 with r2
            // on platform q. Every lookup below should pick exactly one side.
            int r1 = Rationale(s1, p), r2 = Rationale(s2, q);

            CSEditorRationale rationales = new CSEditorRationale();
            // After the first argument, the key places are classification, group, situation and
            // platform, as the four calls show by setting one each.
            Assert.Equal(new[] { r1 }, rationales.GetByForeignKey(0, c1, 0, 0, 0).Select(r => r.RationaleID));
            Assert.Equal(new[] { r2 }, rationales.GetByForeignKey(0, 0, g2, 0, 0).Select(r => r.RationaleID));
            Assert.Equal(new[] { r1 }, rationales.GetByForeignKey(0, 0, 0, s1, 0).Select(r => r.RationaleID));
            Assert.Equal(new[] { r2 }, rationales.GetByForeignKey(0, 0, 0, 0, q).Select(r => r.RationaleID));

            CSEditorRationalePlatform platforms = new CSEditorRationalePlatform();
            // For platform links, the classification, group and situation come in the fourth,
            // fifth and sixth places. Each result is the platform of the one matching rationale.
            Assert.Equal(new[] { p }, platforms.GetByForeignKey(0, 0, 0, c1, 0, 0).Select(x => x.PlatformID));
            Assert.Equal(new[] { q }, platforms.GetByForeignKey(0, 0, 0, 0, g2, 0).Select(x => x.PlatformID));
            Assert.Equal(new[] { q }, platforms.GetByForeignKey(0, 0, 0, 0, 0, s2).Select(x => x.PlatformID));

            CSEditorSituationRationale links = new CSEditorSituationRationale();
            // For the link service, the fourth, fifth and sixth places are classification, group
            // and platform, and each call returns the link of the matching side.
            Assert.Equal(new[] { r1 }, links.GetByForeignKey(0, 0, 0, c1, 0, 0).Select(l => l.RationaleID));
            Assert.Equal(new[] { r2 }, links.GetByForeignKey(0, 0, 0, 0, g2, 0).Select(l => l.RationaleID));
            Assert.Equal(new[] { r2 }, links.GetByForeignKey(0, 0, 0, 0, 0, q).Select(l => l.RationaleID));

            // Classification c1 is tied to platform p, and an editor group is hung on that tie,
            // which gives the editor group a route back to c1.
            int cp = new CSClassificationPlatform().Save(0, null, new CEClassificationPlatform { ClassificationID = c1, PlatformID = p }, "").ID;
            int editorGroup = new CSEditorGroupBase().Save(0, null, new CEEditorGroup { ClassificationPlatformID = cp, Name = Unique("eg") }, "").EditorGroupID;
            // Both classifications get content rows in the same group g1, so only the editor
            // group's classification can tell them apart.
            new CSEditorScenarioGroupContent().Save(0, null, new CEEditorScenarioGroupContent { ClassificationID = c1, ScenarioGroupID = g1 }, "");
            new CSEditorScenarioGroupContent().Save(0, null, new CEEditorScenarioGroupContent { ClassificationID = c2, ScenarioGroupID = g1 }, "");
            new CSEditorScenarioGroupSectionContent().Save(0, null, new CEEditorScenarioGroupSectionContent { ClassificationID = c1, ScenarioGroupID = g1, ScenarioSectionID = 1 }, "");
            new CSEditorScenarioGroupSectionContent().Save(0, null, new CEEditorScenarioGroupSectionContent { ClassificationID = c2, ScenarioGroupID = g1, ScenarioSectionID = 1 }, "");
            // Filtering by editor group keeps only c1's rows, which shows the filter goes through
            // the editor group's classification platform to its classification.
            Assert.Equal(new[] { c1 }, new CSEditorScenarioGroupContent().GetByForeignKey(0, 0, 0, editorGroup).Select(x => x.ClassificationID));
            Assert.Equal(new[] { c1 }, new CSEditorScenarioGroupSectionContent().GetByForeignKey(0, 0, 0, 0, editorGroup).Select(x => x.ClassificationID));
        }

        [Fact]
        public void SituationDeepGetLoadsAllRationalesOrOne()
        {
            int sit = Situation(++_next, ++_next);
            // r1 carries platforms 1 and 2 and r2 carries platform 3; both are linked to the same
            // situation.
            int r1 = Rationale(sit, 1, 2), r2 = Rationale(sit, 3);
            CSEditorSituation svc = new CSEditorSituation();

            // The get with true is expected to fill both SituationRationales and RationaleList,
            // with nested platforms, in save order: r1, then r2.
            CEEditorSituation all = svc.GetByPrimaryKey(0, sit, true);
            Assert.Equal(new[] { r1, r2 }, all.SituationRationales.Select(l => l.RationaleID));
            Assert.Equal(new[] { r1, r2 }, all.RationaleList.Select(r => r.RationaleID));
            Assert.Equal(new[] { 1, 2 }, all.RationaleList[0].RationalePlatforms.Select(x => x.PlatformID));

            // Passing r2 as well narrows the deep get to that one link and its rationale.
            CEEditorSituation one = svc.GetByPrimaryKey(0, sit, r2, true);
            Assert.Equal(new[] { r2 }, one.SituationRationales.Select(l => l.RationaleID));
            Assert.Equal(3, one.RationaleList.Single().RationalePlatforms.Single().PlatformID);
        }

        [Fact]
        public void ModificationKeyChangesWhenTheSituationDataChanges()
        {
            int c = ++_next, g = ++_next;
            CSEditorSituation svc = new CSEditorSituation();
            // This key is taken before any situation exists in c and g, as the base for
            // comparison.
            string empty = svc.GetModificationKey(0, c, g);
            int sit = Situation(c, g);
            string withSituation = svc.GetModificationKey(0, c, g);
            int r = Rationale(sit, 1);
            string withRationale = svc.GetModificationKey(0, c, g);
            // Reading the key twice with no change in between gives the same value.
            Assert.Equal(withRationale, svc.GetModificationKey(0, c, g));

            CEEditorRationale rationale = new CSEditorRationale().GetByPrimaryKey(0, r);
            rationale.Text = "changed";
            new CSEditorRationale().Save(0, null, rationale, "");
            string changed = svc.GetModificationKey(0, c, g);
            // A new situation in the same group but another classification must leave the key for
            // c and g unchanged.
            Situation(++_next, g);
            Assert.Equal(changed, svc.GetModificationKey(0, c, g));
            // All four keys differ, so creating a situation, adding a rationale and editing its
            // text each changed the key.
            Assert.Equal(4, new[] { empty, withSituation, withRationale, changed }.Distinct().Count());
        }

        [Fact]
        public void SituationSaveAlsoSavesItsReferenceList()
        {
            CSEditorSituation svc = new CSEditorSituation();
            // The sibling is loaded and renamed only in memory. Its new name can reach the
            // database only through the reference list of the situation saved next.
            CEEditorSituation sibling = svc.GetByPrimaryKey(0, Situation(1, 1));
            sibling.Name = Unique("renamed");
            CEEditorSituation added = svc.Save(0, null, new CEEditorSituation
            {
                Name = Unique("new"),
                IsSaveReferenceList = true,
                ReferencedSituations = new CEEditorSituations { sibling }
            }, "");
            Assert.NotEqual(0, added.SituationID);
            // The stored sibling carries the new name, so the save wrote ReferencedSituations
            // along with the new row.
            Assert.Equal(sibling.Name, svc.GetByPrimaryKey(0, sibling.SituationID).Name);
        }

        [Fact]
        public void SituationDeleteCascadesToRationalesOnlyWhenAsked()
        {
            CSEditorSituation svc = new CSEditorSituation();
            CSEditorRationale rationales = new CSEditorRationale();
            int kept = Situation(1, 1), cascaded = Situation(1, 1);
            // Calling Rationale with no platform arguments links a bare rationale to each
            // situation.
            int r1 = Rationale(kept), r2 = Rationale(cascaded);

            // kept is deleted with IsCascadeDeleteRationale left unset; cascaded is deleted with
            // it set to true.
            svc.Delete(0, null, svc.GetByPrimaryKey(0, kept));
            CEEditorSituation doomed = svc.GetByPrimaryKey(0, cascaded);
            doomed.IsCascadeDeleteRationale = true;
            svc.Delete(0, null, doomed);

            // A missing situation comes back as an entity with SituationID 0, not as null.
            Assert.Equal(0, svc.GetByPrimaryKey(0, kept).SituationID);
            Assert.Equal(0, svc.GetByPrimaryKey(0, cascaded).SituationID);
            // Only the flagged delete removed its rationale: r1 survives and r2 is gone.
            Assert.Equal(r1, rationales.GetByPrimaryKey(0, r1).RationaleID);
            Assert.Equal(0, rationales.GetByPrimaryKey(0, r2).RationaleID);
        }

        [Fact]
        public void SituationRationaleSavesAndDeletesItsEmbeddedRationale()
        {
            int sit = Situation(1, 1);
            int r = Rationale(sit, 7);
            // Platform 7 was stored through the link save. The first key place here is the
            // RationaleID.
            Assert.Equal(7, new CSEditorRationalePlatform().GetByForeignKey(0, r, 0, 0, 0, 0).Single().PlatformID);
            CSEditorSituationRationale links = new CSEditorSituationRationale();
            Assert.Equal(sit, links.GetByPrimaryKey(0, sit, r).SituationID);

            // The delete passes a rationale item holding only its ID, which is enough for the
            // service to remove the rationale along with the link.
            links.Delete(0, null, new CEEditorSituationRationale_JSON { SituationID = sit, RationaleID = r, RationaleItem = new CEEditorRationale { RationaleID = r } });
            Assert.Equal(0, links.GetByPrimaryKey(0, sit, r).SituationID);
            Assert.Equal(0, new CSEditorRationale().GetByPrimaryKey(0, r).RationaleID);
        }

        [Fact]
        public void RationaleDeepSaveSyncsItsPlatforms()
        {
            CSEditorRationale svc = new CSEditorRationale();
            CEEditorRationale rationale = svc.Save(0, null, new CEEditorRationale
            {
                Text = Unique("why"),
                RationalePlatforms = new CEEditorRationalePlatforms { new CEEditorRationalePlatform { PlatformID = 1 }, new CEEditorRationalePlatform { PlatformID = 2 } }
            }, "", null, true);
            // The second save replaces the list: platform 1 is dropped, 2 is kept with
            // OverridePriority 5, and 3 is added.
            rationale.RationalePlatforms = new CEEditorRationalePlatforms { new CEEditorRationalePlatform { PlatformID = 2, OverridePriority = 5 }, new CEEditorRationalePlatform { PlatformID = 3 } };
            svc.Save(0, null, rationale, "", null, true);

            CEEditorRationalePlatforms stored = new CSEditorRationalePlatform().GetByForeignKey(0, rationale.RationaleID, 0, 0, 0, 0);
            // The stored rows show platform 1 removed, 2 updated and 3 added with the default
            // priority 0, in that order.
            Assert.Equal(new[] { (2, 5), (3, 0) }, stored.Select(x => (x.PlatformID, x.OverridePriority)));
        }

        [Fact]
        public void ScenarioGroupDeepGetLoadsContentsAndSectionContents()
        {
            CSEditorScenarioGroup svc = new CSEditorScenarioGroup();
            // The saved group's key is read from GroupID.
            int group = svc.Save(0, null, new CEEditorScenarioGroup { Name = Unique("group") }, "").GroupID;
            int c1 = ++_next, c2 = ++_next;
            new CSEditorScenarioGroupContent().Save(0, null, new CEEditorScenarioGroupContent { ClassificationID = c1, ScenarioGroupID = group }, "");
            new CSEditorScenarioGroupContent().Save(0, null, new CEEditorScenarioGroupContent { ClassificationID = c2, ScenarioGroupID = group }, "");
            new CSEditorScenarioGroupSectionContent().Save(0, null, new CEEditorScenarioGroupSectionContent { ClassificationID = c1, ScenarioGroupID = group, ScenarioSectionID = 4 }, "");

            CEEditorScenarioGroup loaded = svc.GetByPrimaryKey(0, group, true);
            // Contents come back in save order. Only c1 was given a section content, with section
            // 4.
            Assert.Equal(new[] { c1, c2 }, loaded.ScenarioGroupContents.Select(x => x.ClassificationID));
            Assert.Equal(4, loaded.ScenarioGroupSectionContents.Single().ScenarioSectionID);
        }

        [Fact]
        public void ScenarioGroupContentDeepSaveSyncsSectionContents()
        {
            int c = ++_next, g = ++_next;
            // Builds a section content for c and g with the given section and edit type.
            CEEditorScenarioGroupSectionContent_JSON Section(int id, EntityType edit)
            {
                return new CEEditorScenarioGroupSectionContent_JSON { ClassificationID = c, ScenarioGroupID = g, ScenarioSectionID = id, EditType = edit };
            }
            CSEditorScenarioGroupContent svc = new CSEditorScenarioGroupContent();
            svc.Save(0, null, new CEEditorScenarioGroupContent_JSON { ClassificationID = c, ScenarioGroupID = g, SectionContents = new[] { Section(1, EntityType.Update), Section(2, EntityType.Update) } }, "", null, true);
            // The second deep save marks section 2 for deletion, adds section 3 and leaves section
            // 1 out of the list.
            svc.Save(0, null, new CEEditorScenarioGroupContent_JSON { ClassificationID = c, ScenarioGroupID = g, SectionContents = new[] { Section(2, EntityType.Delete), Section(3, EntityType.Update) } }, "", null, true);

            // Only section 3 remains: section 2 was deleted by its mark, and section 1, absent
            // from the second list, was removed as well.
            Assert.Equal(new[] { 3 }, new CSEditorScenarioGroupSectionContent().GetByForeignKey(0, c, g, 0, 0).Select(x => x.ScenarioSectionID));
        }

        [Fact]
        public void SaveAllByFilterEntityTypeReplacesTheUsersTemporaryValues()
        {
            int user = ++_next;
            string filter = Unique("f");
            CEEditorTempUserFilterValues Values(int type, params int[] items)
            {
                CEEditorTempUserFilterValues list = new CEEditorTempUserFilterValues();
                list.AddRange(items.Select(i => new CEEditorTempUserFilterValue { UserID = user, FilterID = filter, EntityTypeID = type, ItemID = i }));
                return list;
            }
            CSEditorTempUserFilterValue svc = new CSEditorTempUserFilterValue();
            // The fourth argument is the entity type being saved. Type 1 gets items 1 and 2, type
            // 2 gets item 5, and then type 1 is saved again with item 3.
            svc.SaveAllByFilterEntityType(user, null, filter, 1, Values(1, 1, 2), false, false, null);
            svc.SaveAllByFilterEntityType(user, null, filter, 2, Values(2, 5), false, false, null);
            svc.SaveAllByFilterEntityType(user, null, filter, 1, Values(1, 3), false, false, null);
            // The second type 1 save replaced items 1 and 2 with 3 but left type 2's item 5 in
            // place. Entity type 0 lists every type, and the result is sorted so the compare does
            // not depend on row order.
            Assert.Equal(new[] { (1, 3), (2, 5) }, svc.GetByForeignKey(0, user, filter, 0).Select(v => (v.EntityTypeID, v.ItemID)).OrderBy(v => v));

            // With the sixth argument true, the save of type 2 also clears the user's values of
            // other types, leaving only (2, 7).
            svc.SaveAllByFilterEntityType(user, null, filter, 2, Values(2, 7), true, false, null);
            Assert.Equal(new[] { (2, 7) }, svc.GetByForeignKey(0, user, filter, 0).Select(v => (v.EntityTypeID, v.ItemID)));
        }
    }
}
