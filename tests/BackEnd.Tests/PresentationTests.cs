/*
 * Tests the presentation services against the database. Each Save call passes 0 and null first,
 * and the returned entity's generated id is fed into later calls as a foreign key. The three
 * helpers build sections, subsection links and subsections so a version's tree can be set up in a
 * few lines. The first test runs a shared CRUD check over each presentation service, and the
 * second checks the foreign-key filters against rows tagged with a unique string. The last two
 * check that deep loads return sorted child collections and that a deep save replaces a version's
 * link set.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class PresentationTests : DbTest
    {

        /// <summary>
        /// Saves a section under the given version with its order and both names, and returns the
        /// saved entity, whose SectionID the tests use as the parent of links and subsections.
        /// </summary>
        private static CEExternalSection Section(int version, int order, string displayName, string name)
        {
            return new CSExternalSection().Save(0, null, new CEExternalSection { PresentationVersionID = version, OrderNo = order, DisplayName = displayName, Name = name }, "");
        }

        /// <summary>
        /// Builds a link between a section and a freshly saved subsection without saving the link
        /// itself. The subsection's name later comes back as the link's SubsectionDisplayName, even
        /// though that field is never set here.
        /// </summary>
        private static CEExternalSectionSubsection Link(int section, string subsection, int order)
        {
            return new CEExternalSectionSubsection { SectionID = section, SubsectionID = Subsection(subsection), OrderNo = order };
        }

        /// <summary>
        /// Saves a subsection that has only a name and returns its new id, so each call adds a
        /// separate row even for a repeated name.
        /// </summary>
        private static int Subsection(string name)
        {
            return new CSExternalSubsection().Save(0, null, new CEExternalSubsection { Name = name }, "").SubsectionID;
        }

        [Fact]
        public void RecordsOfPresentationServicesSaveLoadSearchAndDelete()
        {
            // Crud.Check takes a service and a factory that builds an entity from a string, and
            // each line covers one table of the presentation module.
            Crud.Check(new CSExternalFile(), s => new CEExternalFile { Name = s });
            Crud.Check(new CSExternalPresentation(), s => new CEExternalPresentation { Name = s });
            Crud.Check(new CSExternalPresentationVersion(), s => new CEExternalPresentationVersion { Name = s });
            Crud.Check(new CSExternalSection(), s => new CEExternalSection { Name = s });
            // A link has no name of its own, so the factory takes a fresh SectionID from the
            // shared counter and a newly saved subsection, and passes linked: true.
            Crud.Check(new CSExternalSectionSubsection(), s => new CEExternalSectionSubsection { SectionID = ++_next, SubsectionID = Subsection(s), SubsectionDisplayName = s }, linked: true);
            Crud.Check(new CSExternalSubsection(), s => new CEExternalSubsection { Name = s });
            Crud.Check(new CSExternalSubsectionType(), s => new CEExternalSubsectionType { Name = s });
            Crud.Check(new CSExternalToken(), s => new CEExternalToken { Name = s });
            Crud.Check(new CSExternalTokenType(), s => new CEExternalTokenType { Name = s });
        }

        [Fact]
        public void ForeignKeyFiltersOfPresentationTablesSelectTheRightRows()
        {
            // Every name below starts with this tag, so the search filters only see rows made by
            // this test.
            string tag = Unique("pres");
            CSExternalPresentation presentations = new CSExternalPresentation();
            // Three presentations form the grid the filters are checked against: active with a
            // version, inactive with a version, and active with no version.
            int active = presentations.Save(0, null, new CEExternalPresentation { Name = tag + " active", IsActive = true }, "").PresentationID;
            int inactive = presentations.Save(0, null, new CEExternalPresentation { Name = tag + " inactive" }, "").PresentationID;
            int empty = presentations.Save(0, null, new CEExternalPresentation { Name = tag + " empty", IsActive = true }, "").PresentationID;
            CSExternalPresentationVersion versions = new CSExternalPresentationVersion();
            int v1 = versions.Save(0, null, new CEExternalPresentationVersion { PresentationID = active, Name = tag }, "").VersionID;
            int v2 = versions.Save(0, null, new CEExternalPresentationVersion { PresentationID = inactive, Name = tag }, "").VersionID;

            // Passes the tag as search text, so hasVersions and isActive are the only filters that
            // change between the asserts.
            int[] Presentations(int hasVersions, int isActive) { return presentations.GetSearchByForeignKey(0, hasVersions, isActive, tag, 0, 0, enColExternalPresentation.NoSortOrder, true).Select(p => p.PresentationID).ToArray(); }
            // hasVersions 1 gives the two presentations that have versions, 0 gives the one
            // without, and isActive 1 with -1 for versions gives both active ones.
            Assert.Equal(new[] { active, inactive }, Presentations(1, -1));
            Assert.Equal(new[] { empty }, Presentations(0, -1));
            Assert.Equal(new[] { active, empty }, Presentations(-1, 1));
            // The plain foreign-key lookup takes no search text, so rows from other tests are
            // removed by name prefix before comparing.
            Assert.Equal(new[] { active }, presentations.GetByForeignKey(0, 1, 1).Where(p => p.Name.StartsWith(tag)).Select(p => p.PresentationID).ToArray());
            Assert.Equal(new[] { v1 }, versions.GetByForeignKey(0, active, -1).Select(v => v.VersionID).ToArray());
            // The third argument matches the parent presentation's active flag: 1 finds v1 under
            // the active presentation, and 0 finds v2 under the inactive one.
            Assert.Equal(new[] { v1 }, versions.GetSearchByForeignKey(0, 0, 1, tag, 0, 0, enColExternalPresentationVersion.VersionID, true).Select(v => v.VersionID).ToArray());
            Assert.Equal(new[] { v2 }, versions.GetSearchByForeignKey(0, 0, 0, tag, 0, 0, enColExternalPresentationVersion.VersionID, true).Select(v => v.VersionID).ToArray());

            CEExternalSection s1 = Section(v1, 1, "a", "a"), s2 = Section(v2, 1, "b", "b");
            Assert.Equal(new[] { s1.SectionID }, new CSExternalSection().GetByForeignKey(0, v1).Select(s => s.SectionID).ToArray());
            CSExternalSectionSubsection links = new CSExternalSectionSubsection();
            CEExternalSectionSubsection x = links.Save(0, null, Link(s1.SectionID, "x", 1), "");
            CEExternalSectionSubsection typed = Link(s1.SectionID, "y", 2);
            // Type 9 marks only this link, so the type filter below can tell it apart from x.
            typed.SubsectionTypeID = 9;
            links.Save(0, null, typed, "");
            links.Save(0, null, Link(s2.SectionID, "z", 1), "");
            // Joins the display names of the links that match section, subsection, type and
            // version, so each assert compares a single string.
            string Links(int section, int subsection, int? type, int version) { return string.Join(",", links.GetByForeignKey(0, section, subsection, type, version).Select(l => l.SubsectionDisplayName)); }
            // Filtering by version alone, v1 yields x and y from s1, and v2 yields z from s2; a
            // type of 0 or null leaves that filter off here.
            Assert.Equal("x,y", Links(0, 0, 0, v1));
            Assert.Equal("z", Links(0, 0, null, v2));
            // Section plus subsection narrows the result to x, and section plus type 9 narrows it
            // to y.
            Assert.Equal("x", Links(s1.SectionID, x.SubsectionID, 0, 0));
            Assert.Equal("y", Links(s1.SectionID, 0, 9, 0));

            CSExternalSubsection subsections = new CSExternalSubsection();
            int sub = subsections.Save(0, null, new CEExternalSubsection { SectionID = s1.SectionID, Name = tag }, "").SubsectionID;
            Assert.Equal(new[] { sub }, subsections.GetByForeignKey(0, s1.SectionID).Select(x => x.SubsectionID).ToArray());
            CSExternalFile files = new CSExternalFile();
            int file = files.Save(0, null, new CEExternalFile { SubsectionID = sub, Name = tag }, "").FileID;
            Assert.Equal(new[] { file }, files.GetByForeignKey(0, sub).Select(x => x.FileID).ToArray());

            CSExternalToken tokens = new CSExternalToken();
            int type = new CSExternalTokenType().Save(0, null, new CEExternalTokenType { Name = tag }, "").TokenTypeID;
            int t1 = tokens.Save(0, null, new CEExternalToken { TokenTypeID = type, Name = tag + "1", Criteria = "region=EU" }, "").TokenID;
            int t2 = tokens.Save(0, null, new CEExternalToken { TokenTypeID = type, Name = tag + "2", Criteria = "region=US" }, "").TokenID;
            // Null name and null criteria return both tokens of the type, and the name picks t2.
            // Criteria "eu" finds t1, whose criteria is region=EU, so the criteria match ignores
            // case.
            Assert.Equal(new[] { t1, t2 }, tokens.GetByForeignKey(0, type, null, null).Select(x => x.TokenID).ToArray());
            Assert.Equal(new[] { t2 }, tokens.GetByForeignKey(0, type, tag + "2", null).Select(x => x.TokenID).ToArray());
            Assert.Equal(new[] { t1 }, tokens.GetByForeignKey(0, type, null, "eu").Select(x => x.TokenID).ToArray());
        }

        [Fact]
        public void VersionDeepLoadSortsSectionsAndLinksAndDeepSaveSyncsTheLinks()
        {
            CSExternalPresentationVersion svc = new CSExternalPresentationVersion();
            int version = svc.Save(0, null, new CEExternalPresentationVersion { Name = Unique("ver") }, "").VersionID;
            // Sections are created out of order: b has order 2, and z and a share order 1. The
            // expected load order a, z, b needs the tie broken by name, not by creation order.
            CEExternalSection b = Section(version, 2, "B", "b"), z = Section(version, 1, "Z", "z"), a = Section(version, 1, "A", "a");
            // A section under another version, which must not appear in this version's load.
            Section(version + 100000, 0, "other", "other");
            CSExternalSectionSubsection links = new CSExternalSectionSubsection();
            links.Save(0, null, Link(b.SectionID, "x", 2), "");
            links.Save(0, null, Link(z.SectionID, "b", 1), "");
            links.Save(0, null, Link(a.SectionID, "a", 1), "");

            CEExternalPresentationVersion loaded = svc.GetByPrimaryKey(0, version, true);
            Assert.Equal(new[] { a.SectionID, z.SectionID, b.SectionID }, loaded.Sections.Select(s => s.SectionID).ToArray());
            // The link orders here are 1, 1 and 2, and the expected a, b, x follows that order
            // with the tie broken by name.
            Assert.Equal(new[] { "a", "b", "x" }, loaded.SectionSubsections.Select(l => l.SubsectionDisplayName).ToArray());

            // Keeps the x link with its order set to 0, adds a new unsaved link to section a, and
            // drops the other two; the deep save (last argument true) must apply that set.
            CEExternalSectionSubsection kept = loaded.SectionSubsections[2];
            kept.OrderNo = 0;
            loaded.SectionSubsections = new[] { kept, Link(a.SectionID, "new", 5) };
            CEExternalPresentationVersion saved = svc.Save(0, null, loaded, "", null, true);
            // The saved copy of the new link carries a non-zero TransactionID, showing it was
            // written by this save.
            Assert.NotEqual(0, saved.SectionSubsections[1].TransactionID);

            CEExternalPresentationVersion again = svc.GetByPrimaryKey(0, version, true);
            // x now has order 0 and new has 5, so x comes first even though its section b sorts
            // after section a.
            Assert.Equal(new[] { "x", "new" }, again.SectionSubsections.Select(l => l.SubsectionDisplayName).ToArray());
            // Without the deep flag, Sections stays null rather than becoming an empty array.
            Assert.Null(svc.GetByPrimaryKey(0, version, false).Sections);
        }

        [Fact]
        public void SectionDeepLoadCarriesItsSubsections()
        {
            // Version 0 and a unique name keep this section apart from those of other tests.
            CEExternalSection section = Section(0, 1, "s", Unique("sec"));
            CSExternalSubsection subsections = new CSExternalSubsection();
            int one = subsections.Save(0, null, new CEExternalSubsection { SectionID = section.SectionID, Name = "one" }, "").SubsectionID;
            int two = subsections.Save(0, null, new CEExternalSubsection { SectionID = section.SectionID, Name = "two" }, "").SubsectionID;
            // A subsection under a different section, which the deep load must leave out.
            subsections.Save(0, null, new CEExternalSubsection { SectionID = section.SectionID + 100000, Name = "other" }, "");

            CEExternalSection loaded = new CSExternalSection().GetByPrimaryKey(0, section.SectionID, true);
            Assert.Equal(new[] { one, two }, loaded.Subsections.Select(s => s.SubsectionID).ToArray());
            Assert.Null(new CSExternalSection().GetByPrimaryKey(0, section.SectionID, false).Subsections);
        }
    }
}
