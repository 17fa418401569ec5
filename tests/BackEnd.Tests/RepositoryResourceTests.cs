/*
 * Tests the repository resource service against the database and a temporary folder tree. Upload
 * writes a text file into an upload folder and builds a resource that points at it, with lists of
 * platform, opinion-leader, event and activity links. A deep save is expected to move the file
 * into the destination folder, store a file record with its MD5, and sync the links to the given
 * lists. Other tests cover the three delete paths, the owner check, and the foreign-key filters of
 * the resource service and its link services. Each test instance works under its own root folder,
 * which Dispose removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;
using Xunit;

namespace BackEnd.Tests
{
    public class RepositoryResourceTests : DbTest, IDisposable
    {
        /// <summary>
        /// Unique folder name under the system temp path; xUnit builds a new class instance per
        /// test, so each test gets its own root.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), Unique("repo"));
        private string _up => Path.Combine(_root, "up");
        private string _dest => Path.Combine(_root, "dest");

        /// <summary>
        /// xUnit calls Dispose after each test, and the recursive delete clears both uploaded and
        /// stored files.
        /// </summary>
        public void Dispose() { if (Directory.Exists(_root)) Directory.Delete(_root, true); }

        /// <summary>A resource carrying a new upload of the given text, with links to the given ids.</summary>
        private CERepositoryResource_JSON Upload(string text, int resourceID, int[] platforms, int[] kols, int[] events, int[] activities)
        {
            // The root starts out missing, so the upload folder is created on demand.
            Directory.CreateDirectory(_up);
            string name = Unique("f") + ".txt";
            File.WriteAllText(Path.Combine(_up, name), text);
            // TempFileItem names the uploaded file, and after a deep save the tests read the
            // stored file's FileID, GeneratedName and ExternalMD5 back from it.
            CERepositoryResource_JSON r = new CERepositoryResource_JSON
            {
                ResourceID = resourceID, UserID = 7, FileName = name, BaseUploadFolderPath = _up, BaseDestinationFolderPath = _dest, CalculateMD5 = true,
                TempFileItem = new CEFile_JSON { Name = name, FileName = name },
                ResourcePlatforms = new CERepositoryResourcePlatforms(), ResourceKeyOpinionLeaders = new CERepositoryResourceKeyOpinionLeaders(),
                ResourceEvents = new CERepositoryResourceEvents(), ResourceActivities = new CERepositoryResourceActivitys(),
            };
            // Each id becomes one link entity with only its target id set.
            r.ResourcePlatforms.AddRange(platforms.Select(i => new CERepositoryResourcePlatform { PlatformID = i }));
            r.ResourceKeyOpinionLeaders.AddRange(kols.Select(i => new CERepositoryResourceKeyOpinionLeader { KeyOpinionLeaderID = i }));
            r.ResourceEvents.AddRange(events.Select(i => new CERepositoryResourceEvent { EventID = i }));
            r.ResourceActivities.AddRange(activities.Select(i => new CERepositoryResourceActivity { ActivityID = i }));
            return r;
        }

        /// <summary>
        /// Stored files sit under the destination folder by their generated name, not by the
        /// uploaded name.
        /// </summary>
        private string Stored(CEFile file) { return Path.Combine(_dest, file.GeneratedName); }

        [Fact]
        public void DeepSaveStoresTheUploadSyncsLinksAndDropsTheOldFile()
        {
            CSRepositoryResource svc = new CSRepositoryResource();
            CERepositoryResource_JSON first = Upload("first", 0, new[] { 1, 2 }, new[] { 5 }, new[] { 7 }, new[] { 9 });
            svc.Save(0, null, first, "new", null, true);
            CEFile oldFile = first.TempFileItem;
            Assert.True(File.Exists(Stored(oldFile)));
            // The upload is moved, not copied: the source file is gone after the save.
            Assert.False(File.Exists(Path.Combine(_up, oldFile.FileName)));

            CERepositoryResource loaded = svc.GetByPrimaryKey(0, first.ResourceID, true);
            Assert.Equal(new[] { 1, 2 }, loaded.ResourcePlatforms.Select(x => x.PlatformID).ToArray());
            Assert.Equal(5, Assert.Single(loaded.ResourceKeyOpinionLeaders).KeyOpinionLeaderID);
            Assert.Equal(7, Assert.Single(loaded.ResourceEvents).EventID);
            Assert.Equal(9, Assert.Single(loaded.ResourceActivities).ActivityID);
            Assert.Equal(oldFile.FileID, loaded.FileItem.FileID);
            // ExternalMD5 is the lowercase hex MD5 of the file's UTF-8 bytes.
            Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("first"))).ToLowerInvariant(), loaded.FileItem.ExternalMD5);

            // Re-saves the same resource with a new upload. Platforms 1,2 become 2,3, opinion
            // leaders become empty, event 7 becomes 8, and activity 9 stays.
            CERepositoryResource_JSON second = Upload("second", first.ResourceID, new[] { 2, 3 }, new int[0], new[] { 8 }, new[] { 9 });
            svc.Save(0, null, second, "replaced", null, true);

            CERepositoryResource again = svc.GetByPrimaryKey(0, first.ResourceID, true);
            Assert.Equal(new[] { 2, 3 }, again.ResourcePlatforms.Select(x => x.PlatformID).ToArray());
            Assert.Empty(again.ResourceKeyOpinionLeaders);
            Assert.Equal(8, Assert.Single(again.ResourceEvents).EventID);
            Assert.Equal(9, Assert.Single(again.ResourceActivities).ActivityID);
            Assert.Equal(second.TempFileItem.FileID, again.FileItem.FileID);
            // The old file record is gone; a missing key loads as an entity with FileID 0 rather
            // than null.
            Assert.Equal(0, new CSFile().GetByPrimaryKey(0, oldFile.FileID).FileID);
            Assert.False(File.Exists(Stored(oldFile)));
            Assert.True(File.Exists(Stored(second.TempFileItem)));
            // A resource whose FileID points at no file loads with a null FileItem, even on a deep
            // load.
            Assert.Null(svc.GetByPrimaryKey(0, svc.Save(0, null, new CERepositoryResource { FileID = -5 }, "").ResourceID, true).FileItem);
        }

        [Fact]
        public void TheThreeDeletesRemoveTheResourceItsFileAndOnForceItsStatementLinks()
        {
            CSRepositoryResource svc = new CSRepositoryResource();
            // Three resources with no links, one for each delete path.
            CERepositoryResource_JSON plain = Upload("a", 0, new int[0], new int[0], new int[0], new int[0]);
            CERepositoryResource_JSON forced = Upload("b", 0, new int[0], new int[0], new int[0], new int[0]);
            CERepositoryResource_JSON withTx = Upload("c", 0, new int[0], new int[0], new int[0], new int[0]);
            foreach (CERepositoryResource_JSON r in new[] { plain, forced, withTx })
            {
                svc.Save(0, null, r, "new", null, true);
                // Each resource gets a statement link, so the asserts can show which delete
                // removes it.
                new CSRepositoryResourceStatement().Save(0, null, new CERepositoryResourceStatement { ResourceID = r.ResourceID, StatementID = 3 }, "");
            }

            // The plain delete takes a freshly loaded entity, the forced one adds true as its last
            // argument, and the third passes the upload entity itself with an extra null.
            svc.Delete(0, null, svc.GetByPrimaryKey(0, plain.ResourceID));
            svc.Delete(0, null, svc.GetByPrimaryKey(0, forced.ResourceID), null, true);
            svc.Delete(0, null, withTx, null);

            foreach (CERepositoryResource_JSON r in new[] { plain, forced, withTx })
            {
                // All three paths remove the resource row, its file record and the stored file.
                Assert.Equal(0, svc.GetByPrimaryKey(0, r.ResourceID).ResourceID);
                Assert.Equal(0, new CSFile().GetByPrimaryKey(0, r.TempFileItem.FileID).FileID);
                Assert.False(File.Exists(Stored(r.TempFileItem)));
            }
            // Only the forced delete removes statement links; the plain one leaves its link in
            // place.
            Assert.Single(new CSRepositoryResourceStatement().GetByForeignKey(0, plain.ResourceID, 0));
            Assert.Empty(new CSRepositoryResourceStatement().GetByForeignKey(0, forced.ResourceID, 0));
            // Each delete writes one archive row of type CERepositoryResource with the comment
            // Deleted, and the rows are matched here by the file name in their entity JSON.
            CEArchive[] deleted = new CSArchive().GetAll(0).Where(a => a.EntityType == "CERepositoryResource" && a.Comment == "Deleted").ToArray();
            Assert.All(new[] { plain, forced, withTx }, r => Assert.Single(deleted, a => a.EntityJSON.Contains(r.FileName)));
        }

        [Fact]
        public void IsOwnerTellsWhetherTheCallerOwnsTheResource()
        {
            int id = new CSRepositoryResource().Save(0, null, new CERepositoryResource { UserID = 42 }, "").ResourceID;
            // IsOwner is true only for the user id stored on the resource.
            Assert.True(new CSRepositoryResource().IsOwner(42, id));
            Assert.False(new CSRepositoryResource().IsOwner(43, id));
        }

        [Fact]
        public void ResourceFiltersSelectTheRightRows()
        {
            CSRepositoryResource svc = new CSRepositoryResource();
            // Fresh ids from the shared counter keep these filters from matching rows made by
            // other tests.
            int type = ++_next, user = ++_next;
            CERepositoryResource_JSON up = Upload("md5 text", 0, new int[0], new int[0], new int[0], new int[0]);
            up.DocumentTypeID = type;
            up.UserID = user;
            svc.Save(0, null, up, "", null, true);
            // A second resource with the same type and user but no stored file, so the file-based
            // filters can separate it from up.
            CERepositoryResource other = svc.Save(0, null, new CERepositoryResource { DocumentTypeID = type, UserID = user, FileName = up.FileName + "x" }, "");
            // The MD5 stored during the deep save is read back from the upload entity.
            string md5 = up.TempFileItem.ExternalMD5;
            // Sorts the ids so the order the service returns does not matter.
            int[] Ids(CERepositoryResources rows) { return rows.Select(r => r.ResourceID).OrderBy(i => i).ToArray(); }

            // Type alone, or user alone, matches both resources; 0 and null both leave an id
            // filter off here.
            Assert.Equal(new[] { up.ResourceID, other.ResourceID }, Ids(svc.GetByForeignKey(0, type, 0, null, null, -1, 0, null)));
            Assert.Equal(new[] { up.ResourceID, other.ResourceID }, Ids(svc.GetByForeignKey(0, null, null, user, null, -1, 0, null)));
            Assert.Equal(new[] { up.ResourceID }, Ids(svc.GetByForeignKey(0, 0, up.FileID, 0, null, -1, 0, null)));
            Assert.Equal(new[] { up.ResourceID }, Ids(svc.GetByForeignKey(0, type, 0, 0, md5, -1, 0, null)));
            // The fifth filter set to 1 returns only the resource with a file, 0 returns only the
            // one without, and -1 leaves the filter off.
            Assert.Equal(new[] { up.ResourceID }, Ids(svc.GetByForeignKey(0, type, 0, 0, null, 1, 0, null)));
            Assert.Equal(new[] { other.ResourceID }, Ids(svc.GetByForeignKey(0, type, 0, 0, null, 0, 0, null)));
            // The sixth argument excludes the given resource id.
            Assert.Equal(new[] { other.ResourceID }, Ids(svc.GetByForeignKey(0, type, 0, 0, null, -1, up.ResourceID, null)));
            // other's name is up's name plus "x", yet only other is returned, so the name filter
            // is not a prefix match.
            Assert.Equal(new[] { other.ResourceID }, Ids(svc.GetByForeignKey(0, 0, 0, 0, null, -1, 0, other.FileName)));
            // The search text ".txtx" occurs only in other's file name, because up's name ends in
            // ".txt".
            Assert.Equal(new[] { other.ResourceID }, Ids(svc.GetSearchByForeignKey(0, type, 0, 0, null, -1, 0, null, ".txtx", 0, 0, enColRepositoryResource.Resource_ID, true)));
        }

        [Fact]
        public void LinkFiltersGoThroughTheResource()
        {
            // Fresh ids so that each link service sees only these two resources.
            int type = ++_next, kol = ++_next, evt = ++_next, act = ++_next;
            CERepositoryResource mine = new CSRepositoryResource().Save(0, null, new CERepositoryResource { DocumentTypeID = type, UserID = 50, FileName = Unique("Deck") }, "");
            CERepositoryResource theirs = new CSRepositoryResource().Save(0, null, new CERepositoryResource { DocumentTypeID = ++_next, UserID = 51, FileName = Unique("Paper") }, "");
            foreach (CERepositoryResource r in new[] { mine, theirs })
            {
                // The links are written with the data access classes directly rather than through
                // the services.
                new CDARepositoryResourceKeyOpinionLeader().Save(0, new CERepositoryResourceKeyOpinionLeader { ResourceID = r.ResourceID, KeyOpinionLeaderID = kol }, null);
                new CDARepositoryResourceEvent().Save(0, new CERepositoryResourceEvent { ResourceID = r.ResourceID, EventID = evt }, null);
                new CDARepositoryResourceActivity().Save(0, new CERepositoryResourceActivity { ResourceID = r.ResourceID, ActivityID = act }, null);
            }

            // Each case is (document type, search text, canAdmin, expected result) for caller 50,
            // who owns mine. The type picks mine, "paper" matches theirs despite the case
            // difference, canAdmin 1 gives mine, and 0 gives theirs.
            foreach (var (doc, search, canAdmin, expected) in new[] { (type, (string)null, -1, mine), (0, "paper", -1, theirs), (0, null, 1, mine), (0, null, 0, theirs) })
            {
                Assert.Equal(expected.ResourceID, Assert.Single(new CSRepositoryResourceKeyOpinionLeader().GetByForeignKey(50, 0, kol, doc, search, canAdmin)).ResourceID);
                Assert.Equal(expected.ResourceID, Assert.Single(new CSRepositoryResourceEvent().GetByForeignKey(50, 0, evt, doc, search, canAdmin)).ResourceID);
                Assert.Equal(expected.ResourceID, Assert.Single(new CSRepositoryResourceActivity().GetByForeignKey(50, 0, act, doc, search, canAdmin)).ResourceID);
            }
            // With every filter off, both resources come back.
            Assert.Equal(2, new CSRepositoryResourceEvent().GetByForeignKey(50, 0, evt, 0, null, -1).Count);
        }
    }
}
