/*
 * Database-backed tests for saving users through CSUser and its link-record services. Users are
 * created with names from Unique, saved with nested roles, a directory link and platform roles,
 * reloaded with GetByPrimaryKey and then checked. One test puts a handler that throws into
 * CEAppSettings to check that nothing from the failed save persists. Others check
 * ReassignPlatformRole and run Crud.Check over each link service.
 */
using System;
using System.Linq;
using Base.Business;
using Base.Business.Entities;
using Base.Business.Service;
using Welravia.Web.Utils;
using Xunit;

namespace BackEnd.Tests
{
    public class UserTests : DbTest
    {
        /// <summary>
        /// Save always throws and PopulateGetByPrimaryKey does nothing. The rollback test needs the
        /// user save to call this handler partway through, after some rows may already have been
        /// written.
        /// </summary>
        private class FailingHandler : IEntityLayerHandler
        {
            public object Save(int AuthUserID, CEAppSettings appSettings, bool isNew, object entity, string saveComment, CConnectionTx cnnTx, bool deepSave)
            {
                throw new InvalidOperationException("handler failed");
            }

            public void PopulateGetByPrimaryKey(int AuthUserID, CEAppSettings appSettings, object entity, bool deepLoad) { }
        }

        /// <summary>
        /// Creates a classification-platform role for the given classification and platform and
        /// returns its generated RoleID. Tests call it with the same or different pairs to set up
        /// roles that do or do not share a slot.
        /// </summary>
        private static int PlatformRole(int classification, int platform)
        {
            return new CSClassificationPlatformRole().Save(0, null, new CEClassificationPlatformRole { ClassificationID = classification, PlatformID = platform, Name = Unique("role") }, "").RoleID;
        }

        [Fact]
        public void DeepSaveNewAndExistingUserSyncsRolesDirectoryAndPlatformRoles()
        {
            CSUser svc = new CSUser();
            // cp1 and cp2 share classification 1 on platforms 1 and 2, while cp3 is classification
            // 2 on platform 1.
            int cp1 = PlatformRole(1, 1), cp2 = PlatformRole(1, 2), cp3 = PlatformRole(2, 1);
            CEUser user = svc.Save(0, null, new CEUser
            {
                Username = Unique("deep"),
                UserRoles = new[] { new CEUserRole { RoleID = 11 }, new CEUserRole { RoleID = 12 } },
                UserActiveDirectory = new CEUserActiveDirectory { DomainName = "corp", Username = "jdoe" },
                UserClassificationPlatformRoles = new[] { new CEUserClassificationPlatformRole { RoleID = cp1 }, new CEUserClassificationPlatformRole { RoleID = cp2 } }
            }, "new", null, true);
            Assert.NotEqual(0, user.UserID);

            CEUser loaded = svc.GetByPrimaryKey(0, user.UserID, true);
            // Role IDs are compared unsorted, so the deep load must return 11 then 12. Platform
            // roles are sorted before comparing.
            Assert.Equal(new[] { 11, 12 }, loaded.UserRoles.Select(r => r.RoleID).ToArray());
            Assert.Equal("jdoe", loaded.UserActiveDirectory.Username);
            Assert.Equal(new[] { cp1, cp2 }, loaded.UserClassificationPlatformRoles.Select(r => r.RoleID).OrderBy(r => r).ToArray());

            // Replacing the collections drops 11, keeps 12 and adds 13, and swaps cp1 and cp2 for
            // cp3. The exact-match asserts after the reload prove that removed links are deleted,
            // not just left beside the new ones.
            loaded.UserRoles = new[] { new CEUserRole { RoleID = 12 }, new CEUserRole { RoleID = 13 } };
            loaded.UserClassificationPlatformRoles = new[] { new CEUserClassificationPlatformRole { RoleID = cp3 } };
            loaded.UserActiveDirectory.Username = "john";
            svc.Save(0, null, loaded, "update", null, true);

            CEUser again = svc.GetByPrimaryKey(0, user.UserID, true);
            Assert.Equal(new[] { 12, 13 }, again.UserRoles.Select(r => r.RoleID).ToArray());
            Assert.Equal(new[] { cp3 }, again.UserClassificationPlatformRoles.Select(r => r.RoleID).ToArray());
            Assert.Equal("john", again.UserActiveDirectory.Username);
            // A shallow load (deepLoad false) must leave UserRoles null, not empty.
            Assert.Null(svc.GetByPrimaryKey(0, user.UserID, false).UserRoles);
        }

        [Fact]
        public void UserSavedAsDeletedLosesItsDirectoryLink()
        {
            CSUser svc = new CSUser();
            CEUser user = svc.Save(0, null, new CEUser { Username = Unique("gone"), UserActiveDirectory = new CEUserActiveDirectory { Username = "x" } }, "", null, true);
            user.IsDeleted = true;
            user.UserActiveDirectory = null;
            svc.Save(0, null, user, "deleted", null, false);

            CEUser loaded = svc.GetByPrimaryKey(0, user.UserID, true);
            Assert.True(loaded.IsDeleted);
            Assert.Null(loaded.UserActiveDirectory);
        }

        [Fact]
        public void FailureInsideTheSaveRollsEverythingBack()
        {
            string name = Unique("fail");
            CEAppSettings settings = new CEAppSettings { EntityLayerHandler = new FailingHandler() };
            Assert.Throws<InvalidOperationException>(() => new CSUser().Save(0, settings, new CEUser
            {
                Username = name,
                UserRoles = new[] { new CEUserRole { RoleID = 77 } }
            }, "", null, true));

            // Each check looks for a trace of the aborted save: the user by name, role link 77,
            // and any archive JSON holding the name. All must be absent, so the insert, its roles
            // and its archiving roll back together.
            Assert.Empty(new CSUser().GetByForeignKey(0, -1, name, null, -1));
            Assert.DoesNotContain(new CSUserRole().GetAll(0), r => r.RoleID == 77);
            Assert.DoesNotContain(new CSArchive().GetAll(0), a => a.EntityJSON.Contains(name));
        }

        [Fact]
        public void ReassignPlatformRoleKeepsOneRolePerClassificationAndPlatform()
        {
            int user = new CSUser().Save(0, null, new CEUser { Username = Unique("re") }, "").UserID;
            // admin and manager share classification 5 and platform 5, while other uses platform
            // 6. Reassigning admin, then other, then manager should leave {manager, other},
            // because manager replaces admin in the same slot and other sits in a different one.
            int admin = PlatformRole(5, 5), manager = PlatformRole(5, 5), other = PlatformRole(5, 6);
            CSUserClassificationPlatformRole svc = new CSUserClassificationPlatformRole();
            svc.ReassignPlatformRole(0, null, new CEUserClassificationPlatformRole { UserID = user, RoleID = admin }, "", null);
            svc.ReassignPlatformRole(0, null, new CEUserClassificationPlatformRole { UserID = user, RoleID = other }, "", null);
            svc.ReassignPlatformRole(0, null, new CEUserClassificationPlatformRole { UserID = user, RoleID = manager }, "", null);

            int[] roles = svc.GetByForeignKey(0, user, 0, 0, 0).Select(r => r.RoleID).OrderBy(r => r).ToArray();
            Assert.Equal(new[] { manager, other }, roles);
        }


        [Fact]
        public void LinkRecordsOfUsersSaveLoadSearchAndDelete()
        {
            // The string parameter s becomes the record's Name or Username, and ++_next gives each
            // created record a fresh UserID.
            Crud.Check(new CSUserRole(), s => new CEUserRole { UserID = ++_next, RoleID = 3, Name = s });
            Crud.Check(new CSUserActiveDirectory(), s => new CEUserActiveDirectory { UserID = ++_next, Username = s });
            Crud.Check(new CSUserClassificationPlatformRole(), s => new CEUserClassificationPlatformRole { UserID = ++_next, RoleID = 4, Name = s });
        }
    }
}
