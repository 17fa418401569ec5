/*
 * Tests the key-opinion-leader service and its activity, comment, event, platform and study link
 * services. They cover record round trips, the filters, a deep save that syncs platforms,
 * repository resources, activities and events and stores comments only on insert, and the profile
 * image being moved into place and deleted. Resource is internal and static so EventActivityTests
 * can create owned repository resources with it.
 */
using System;
using System.IO;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Xunit;

namespace BackEnd.Tests
{
    public class KeyOpinionLeaderTests : DbTest
    {

        /// <summary>A repository resource owned by the user.</summary>
        internal static int Resource(int owner)
        {
            // Only the owner and a unique file name are set. The owner is what a deep get's
            // resource filter compares against the caller (1 for the caller's own resources, 0 for
            // others').
            return new CSRepositoryResourceBase().Save(0, null, new CERepositoryResource { UserID = owner, FileName = Unique("res") }, "").ResourceID;
        }

        [Fact]
        public void RecordsOfKeyOpinionLeadersAndTheirLinksSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSKeyOpinionLeader(), s => new CEKeyOpinionLeader { Name = s, HasDevelopmentPlan = true });
            Crud.Check(new CSKeyOpinionLeaderActivity(), s => new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = ++_next, ActivityID = 1, Name = s });
            Crud.Check(new CSKeyOpinionLeaderComment(), s => new CEKeyOpinionLeaderComment { KeyOpinionLeaderID = 1, UserID = 2, Name = s });
            Crud.Check(new CSKeyOpinionLeaderEvent(), s => new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = ++_next, EventID = 1, Name = s });
            Crud.Check(new CSKeyOpinionLeaderPlatform(), s => new CEKeyOpinionLeaderPlatform { KeyOpinionLeaderID = ++_next, PlatformID = 1, Name = s });
            Crud.Check(new CSKeyOpinionLeaderStudy(), s => new CEKeyOpinionLeaderStudy { KeyOpinionLeaderID = ++_next, StudyID = 1, Name = s });
        }

        [Fact]
        public void ForeignKeyFiltersSelectTheRightRows()
        {
            string tag = Unique("kol");
            int user = ++_next;
            CSKeyOpinionLeader svc = new CSKeyOpinionLeader();
            CEKeyOpinionLeader planned = svc.Save(0, null, new CEKeyOpinionLeader { Name = tag + " a", CompanyUserID = user, HasDevelopmentPlan = true }, "");
            CEKeyOpinionLeader other = svc.Save(0, null, new CEKeyOpinionLeader { Name = tag + " b", CompanyUserID = user }, "");
            // With search text tag, 1 keeps only the leader with HasDevelopmentPlan set, while -1
            // with no search returns both of the user's leaders.
            Assert.Equal(new[] { planned.KeyOpinionLeaderID }, svc.GetByForeignKey(0, user, tag, 1).Select(k => k.KeyOpinionLeaderID));
            Assert.Equal(2, svc.GetByForeignKey(0, user, null, -1).Count);

            int kol = ++_next, talk = ++_next, panel = ++_next, keynote = ++_next;
            new CSKeyOpinionLeaderActivity().Save(0, null, new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = kol, ActivityID = talk, Name = "talk" }, "");
            new CSKeyOpinionLeaderActivity().Save(0, null, new CEKeyOpinionLeaderActivity { KeyOpinionLeaderID = kol, ActivityID = panel, Name = "panel" }, "");
            // The last argument searches the link Name: "pan" matches "panel" only. Passing 0 for
            // the leader and talk for the activity finds kol.
            Assert.Equal(new[] { panel }, new CSKeyOpinionLeaderActivity().GetByForeignKey(0, kol, 0, "pan").Select(a => a.ActivityID));
            Assert.Equal(new[] { kol }, new CSKeyOpinionLeaderActivity().GetByForeignKey(0, 0, talk, null).Select(a => a.KeyOpinionLeaderID));
            new CSKeyOpinionLeaderEvent().Save(0, null, new CEKeyOpinionLeaderEvent { KeyOpinionLeaderID = kol, EventID = keynote, Name = "keynote" }, "");
            Assert.Equal(new[] { keynote }, new CSKeyOpinionLeaderEvent().GetByForeignKey(0, kol, 0, "key").Select(a => a.EventID));
            new CSKeyOpinionLeaderPlatform().Save(0, null, new CEKeyOpinionLeaderPlatform { KeyOpinionLeaderID = kol, PlatformID = 3 }, "");
            Assert.Single(new CSKeyOpinionLeaderPlatform().GetByForeignKey(0, kol, 3));
            new CSKeyOpinionLeaderComment().Save(0, null, new CEKeyOpinionLeaderComment { KeyOpinionLeaderID = kol, UserID = user, Name = "fine" }, "");
            // The comment filter takes a leader and a user; a different user id returns nothing.
            Assert.Equal("fine", new CSKeyOpinionLeaderComment().GetByForeignKey(0, kol, user).Single().Name);
            Assert.Empty(new CSKeyOpinionLeaderComment().GetByForeignKey(0, kol, user + 1));
        }

        [Fact]
        public void DeepSaveSyncsLinksSavesCommentsOnInsertAndDeepGetLoadsThem()
        {
            // The owner is a saved user, and theirs belongs to owner + 1000000, a different user
            // id.
            int owner = new CSUser().Save(0, null, new CEUser { Username = Unique("owner") }, "").UserID;
            int mine = Resource(owner), theirs = Resource(owner + 1000000);
            int activity = ++_next, event1 = ++_next, event2 = ++_next;
            CSKeyOpinionLeader svc = new CSKeyOpinionLeader();
            CEKeyOpinionLeader kol = svc.Save(owner, null, new CEKeyOpinionLeader
            {
                Name = Unique("dr"),
                Platforms = new CEKeyOpinionLeaderPlatforms { new CEKeyOpinionLeaderPlatform { PlatformID = 1 }, new CEKeyOpinionLeaderPlatform { PlatformID = 2 } },
                Resources = new CERepositoryResourceKeyOpinionLeaders { new CERepositoryResourceKeyOpinionLeader { ResourceID = mine }, new CERepositoryResourceKeyOpinionLeader { ResourceID = theirs } },
                Activities = new CEKeyOpinionLeaderActivitys { new CEKeyOpinionLeaderActivity { ActivityID = activity } },
                Events = new CEKeyOpinionLeaderEvents { new CEKeyOpinionLeaderEvent { EventID = event1 }, new CEKeyOpinionLeaderEvent { EventID = event2 } },
                Comments = new CEKeyOpinionLeaderComments { new CEKeyOpinionLeaderComment { UserID = owner, Name = "first met" } }
            }, "new", null, true);

            CEKeyOpinionLeader loaded = svc.GetByPrimaryKey(owner, kol.KeyOpinionLeaderID, true);
            Assert.Equal(new[] { 1, 2 }, loaded.Platforms.Select(p => p.PlatformID));
            // The resources come back ordered by ResourceID, whichever of the two is smaller.
            Assert.Equal(new[] { mine, theirs }.OrderBy(r => r), loaded.Resources.Select(r => r.ResourceID));
            Assert.Equal(new[] { activity }, loaded.Activities.Select(a => a.ActivityID));
            Assert.Equal(new[] { event1, event2 }, loaded.Events.Select(e => e.EventID));
            Assert.Equal(new[] { mine }, svc.GetByPrimaryKey(owner, kol.KeyOpinionLeaderID, true, 1).Resources.Select(r => r.ResourceID));
            Assert.Equal(new[] { theirs }, svc.GetByPrimaryKey(owner, kol.KeyOpinionLeaderID, true, 0).Resources.Select(r => r.ResourceID));
            // The comment passed in the insert deep save was stored.
            Assert.Equal("first met", new CSKeyOpinionLeaderComment().GetByForeignKey(0, kol.KeyOpinionLeaderID, 0).Single().Name);

            // The update replaces the platforms {1, 2} with {2, 3}, keeps only theirs, clears the
            // activities through null and drops event1 with RemoveAt(0). The comment given here is
            // not stored on update.
            loaded.Platforms = new CEKeyOpinionLeaderPlatforms { new CEKeyOpinionLeaderPlatform { PlatformID = 2 }, new CEKeyOpinionLeaderPlatform { PlatformID = 3 } };
            loaded.Resources = new CERepositoryResourceKeyOpinionLeaders { new CERepositoryResourceKeyOpinionLeader { ResourceID = theirs } };
            loaded.Activities = null;
            loaded.Events.RemoveAt(0);
            loaded.Comments = new CEKeyOpinionLeaderComments { new CEKeyOpinionLeaderComment { Name = "not saved on update" } };
            svc.Save(owner, null, loaded, "update", null, true);

            CEKeyOpinionLeader again = svc.GetByPrimaryKey(owner, kol.KeyOpinionLeaderID, true);
            Assert.Equal(new[] { 2, 3 }, again.Platforms.Select(p => p.PlatformID));
            Assert.Equal(new[] { theirs }, again.Resources.Select(r => r.ResourceID));
            Assert.Empty(again.Activities);
            Assert.Equal(new[] { event2 }, again.Events.Select(e => e.EventID));
            // Only the comment from the insert exists.
            Assert.Single(new CSKeyOpinionLeaderComment().GetByForeignKey(0, kol.KeyOpinionLeaderID, 0));
            // A shallow get does not load the platforms and leaves them null.
            Assert.Null(svc.GetByPrimaryKey(owner, kol.KeyOpinionLeaderID, false).Platforms);
        }

        [Fact]
        public void DeepSaveMovesTheUploadedProfileImageAndDeletesItOnRequest()
        {
            // All files live under a unique temp root that the finally block deletes whatever the
            // outcome.
            string root = Path.Combine(Path.GetTempPath(), Unique("kolimg"));
            string upload = Path.Combine(root, "upload"), dest = Path.Combine(root, "profiles");
            Directory.CreateDirectory(upload);
            try
            {
                CSKeyOpinionLeader svc = new CSKeyOpinionLeader();
                CEKeyOpinionLeader kol = svc.Save(0, null, new CEKeyOpinionLeader { Name = Unique("img") }, "");
                Directory.CreateDirectory(dest);
                // An older profile image named after the leader's id with a .jpg extension is
                // already in the destination folder.
                File.WriteAllText(Path.Combine(dest, kol.KeyOpinionLeaderID + ".jpg"), "old");
                File.WriteAllText(Path.Combine(upload, "face.png"), "new");

                kol.UploadProfileImageFileName = "face.png";
                kol.BaseUploadFolderPath = upload;
                kol.BaseDestinationFolderPath = dest;
                CEKeyOpinionLeader saved = svc.Save(0, null, kol, "image", null, true);
                // After the deep save, the destination holds only the id-named file with the
                // uploaded file's .png extension: the old .jpg is gone and the upload was moved,
                // not copied.
                Assert.Equal(new[] { kol.KeyOpinionLeaderID + ".png" }, Directory.GetFiles(dest).Select(Path.GetFileName));
                Assert.Equal("new", File.ReadAllText(Path.Combine(dest, kol.KeyOpinionLeaderID + ".png")));
                Assert.False(File.Exists(Path.Combine(upload, "face.png")));
                // The upload name is cleared on the returned entity, and a later deep get does not
                // report one either.
                Assert.Null(saved.UploadProfileImageFileName);

                CEKeyOpinionLeader loaded = svc.GetByPrimaryKey(0, kol.KeyOpinionLeaderID, true);
                Assert.Null(loaded.UploadProfileImageFileName);
                // The delete request needs the destination folder to find the image. Afterwards
                // the folder is empty and IsDeleteProfileImage is reset on the entity that was
                // passed in.
                loaded.IsDeleteProfileImage = true;
                loaded.BaseDestinationFolderPath = dest;
                svc.Save(0, null, loaded, "no image", null, true);
                Assert.Empty(Directory.GetFiles(dest));
                Assert.False(loaded.IsDeleteProfileImage);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
