/*
 * Exercises the editor-criteria services and their link tables against a database. It checks plain
 * records, filtered lookups and announcement lookups, then the deep load and deep save that read
 * and write a criteria row together with its permissions, files, platforms and value messages.
 * Rows are keyed by values from Next and Unique, and every lookup filters on those keys so it sees
 * the rows that test wrote. Criteria and Message build the fixtures for the deep tests, whose
 * loaded lists are compared in the order the helpers linked the messages.
 */
using System;
using System.IO;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class EditorCriteriaTests : DbTest
    {
        /// <summary>
        /// The foreign-type id for value messages: it is the criteria's target type, and it is also
        /// the permission type on value-message entities.
        /// </summary>
        private const int VM = (int)enCEEditorForeignType.ValueMessage;

        /// <summary>
        /// viewAll sets IsViewAll, which the deep-load test relies on when
        /// GetByPrimaryKeyForEditorGroup gathers messages across a group's criteria.
        /// </summary>
        private static CEEditorCriteria Criteria(bool viewAll = false)
        {
            return new CSEditorCriteria().Save(0, null, new CEEditorCriteria { EditorForeignTypeID = VM, IsViewAll = viewAll, Name = Unique("crit") }, "");
        }

        /// <summary>
        /// Returns the new value message id. With criteria 0 no link row is written, which gives a
        /// message that belongs to no criteria.
        /// </summary>
        private static int Message(int criteria)
        {
            int vm = new CSValueMessage().Save(0, null, new CEValueMessage { InputPrefix = Unique("vm") }, "").ValueMessageID;
            if (criteria != 0) new CSEditorCriteriaValueMessage().Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = criteria, ValueMessageID = vm }, "", null, false);
            return vm;
        }

        [Fact]
        public void RecordsOfCriteriaAndTypesSaveLoadSearchAndDelete()
        {
            // The link services take their criteria id from Next rather than from a saved
            // criteria. Crud.Check then expects seven archive rows for each service.
            Crud.Check(new CSEditorCriteria(), s => new CEEditorCriteria { Name = s });
            Crud.Check(new CSEditorCriteriaFile(), s => new CEEditorCriteriaFile { EditorCriteriaID = Next(), FileID = 1, Name = s });
            Crud.Check(new CSEditorCriteriaPlatform(), s => new CEEditorCriteriaPlatform { EditorCriteriaID = Next(), PlatformID = 1, Name = s });
            Crud.Check(new CSEditorCriteriaValueMessage(), s => new CEEditorCriteriaValueMessage { EditorCriteriaID = Next(), ValueMessageID = 1, Name = s });
            Crud.Check(new CSEditorForeignType(), s => new CEEditorForeignType { Name = s });
            Crud.Check(new CSEditorDataType(), s => new CEEditorDataType { Name = s });
            Crud.Check(new CSEditorLayoutType(), s => new CEEditorLayoutType { Name = s });
            Crud.Check(new CSEditorAnnouncement(), s => new CEEditorAnnouncement { Name = s });
        }

        [Fact]
        public void CriteriaFiltersSelectTheRightRows()
        {
            // A negated Next value serves as the foreign type shared by both criteria, and the
            // type filters below expect exactly these two rows.
            int group = Next(), type = -Next();
            CSEditorCriteria svc = new CSEditorCriteria();
            CEEditorCriteria inGroup = svc.Save(0, null, new CEEditorCriteria { EditorForeignTypeID = type, IsEditable = true, Name = "a" }, "");
            CEEditorCriteria permitted = svc.Save(0, null, new CEEditorCriteria { EditorForeignTypeID = type, CanDelete = true, Name = "b" }, "");
            // inGroup is tied to the group by a group-criteria link, while permitted is tied to it
            // only by an EditorCriteria-typed permission row. The group filter and the
            // permission-group filter are expected to tell the two apart.
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = inGroup.EditorCriteriaID }, "");
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = (int)enCEEditorForeignType.EditorCriteria, EntityID = permitted.EditorCriteriaID }, "");
            // This permission names inGroup's id under another foreign type. The permission-group
            // lookup at the end still returns only permitted, so only EditorCriteria-typed
            // permissions count there.
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = -Next(), EntityID = inGroup.EditorCriteriaID }, "");

            int[] Ids(CEEditorCriterias list) { return list.Select(c => c.EditorCriteriaID).ToArray(); }
            int[] both = { inGroup.EditorCriteriaID, permitted.EditorCriteriaID };
            // After auth the arguments are type, editable flag, delete flag, group and permission
            // group. For a flag, -1 leaves it off and 1 requires it; a key of 0 leaves it off. The
            // next two lines show 1 picking IsEditable for inGroup and CanDelete for permitted.
            Assert.Equal(both, Ids(svc.GetByForeignKey(0, type, -1, -1, 0, 0)));
            Assert.Equal(new[] { inGroup.EditorCriteriaID }, Ids(svc.GetByForeignKey(0, type, 1, -1, 0, 0)));
            Assert.Equal(new[] { permitted.EditorCriteriaID }, Ids(svc.GetByForeignKey(0, type, -1, 1, 0, 0)));
            Assert.Equal(new[] { inGroup.EditorCriteriaID }, Ids(svc.GetByForeignKey(0, 0, -1, -1, group, 0)));
            Assert.Equal(new[] { permitted.EditorCriteriaID }, Ids(svc.GetByForeignKey(0, 0, -1, -1, 0, group)));
            // When ordered by Name with the last argument false, "b" comes before "a", so the
            // expected ids are the reverse of both.
            Assert.Equal(both.Reverse(), Ids(svc.GetSearchByForeignKey(0, type, -1, -1, 0, 0, "", 0, 0, enColEditorCriteria.Name, false)));

            // Each link lookup takes the criteria id and the other key, and 0 leaves that side
            // unfiltered. The two file links on crit give a Count of 2, while filtering by file
            // alone finds only the first link.
            int crit = Next(), file = Next(), platform = Next(), vm = Next();
            new CSEditorCriteriaFile().Save(0, null, new CEEditorCriteriaFile { EditorCriteriaID = crit, FileID = file }, "");
            new CSEditorCriteriaFile().Save(0, null, new CEEditorCriteriaFile { EditorCriteriaID = crit, FileID = file + 1 }, "");
            new CSEditorCriteriaPlatform().Save(0, null, new CEEditorCriteriaPlatform { EditorCriteriaID = crit, PlatformID = platform }, "");
            new CSEditorCriteriaValueMessage().Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = crit, ValueMessageID = vm }, "");
            Assert.Equal(2, new CSEditorCriteriaFile().GetByForeignKey(0, crit, 0).Count);
            Assert.Equal(file, new CSEditorCriteriaFile().GetByForeignKey(0, 0, file).Single().FileID);
            Assert.Equal(crit, new CSEditorCriteriaPlatform().GetByForeignKey(0, 0, platform).Single().EditorCriteriaID);
            Assert.Equal(vm, new CSEditorCriteriaValueMessage().GetByForeignKey(0, crit, 0).Single().ValueMessageID);
            Assert.Equal(crit, new CSEditorCriteriaValueMessage().GetByForeignKey(0, 0, vm).Single().EditorCriteriaID);
        }

        [Fact]
        public void AnnouncementFiltersSelectTheRightRows()
        {
            // Two classification-platform rows share one classification, and a role exists only on
            // the first platform and is granted to user. The permission filter is expected to
            // reach announcements through this user-role chain.
            int classification = Next(), platform = Next(), user = Next();
            int cp = new CSClassificationPlatform().Save(0, null, new CEClassificationPlatform { ClassificationID = classification, PlatformID = platform }, "").ID;
            int other = new CSClassificationPlatform().Save(0, null, new CEClassificationPlatform { ClassificationID = classification, PlatformID = platform + 1 }, "").ID;
            int role = new CSClassificationPlatformRole().Save(0, null, new CEClassificationPlatformRole { ClassificationID = classification, PlatformID = platform, Name = "r" }, "").RoleID;
            new CSUserClassificationPlatformRole().Save(0, null, new CEUserClassificationPlatformRole { UserID = user, RoleID = role }, "");

            string tag = Unique("news");
            CSEditorAnnouncement svc = new CSEditorAnnouncement();
            // Four announcements share the tag. expired has cp, yesterday's expiry and user.
            // current has cp, tomorrow's expiry and IsViewed. everywhere has no platform.
            // elsewhere sits on the other platform and carries classification, component and
            // content ids.
            int expired = svc.Save(0, null, new CEEditorAnnouncement { Name = tag, ClassificationPlatformID = cp, ExpireDate = DateTime.Now.AddDays(-1), UserID = user }, "").AnnouncementID;
            int current = svc.Save(0, null, new CEEditorAnnouncement { Name = tag, ClassificationPlatformID = cp, ExpireDate = DateTime.Now.AddDays(1), IsViewed = true }, "").AnnouncementID;
            int everywhere = svc.Save(0, null, new CEEditorAnnouncement { Name = tag }, "").AnnouncementID;
            int elsewhere = svc.Save(0, null, new CEEditorAnnouncement { Name = tag, ClassificationPlatformID = other, ClassificationID = classification, ComponentID = platform, ContentID = user }, "").AnnouncementID;

            int[] Ids(int? userID, int? cpID, int viewed, int expire, int inclusive, int permission, int auth = 0)
            {
                return svc.GetByForeignKey(auth, userID, null, cpID, null, null, tag, viewed, expire, inclusive, permission).Select(a => a.AnnouncementID).ToArray();
            }
            Assert.Equal(new[] { expired, current, everywhere, elsewhere }, Ids(null, null, -1, -1, 0, -1));
            Assert.Equal(new[] { expired, current }, Ids(null, cp, -1, -1, 0, -1));
            Assert.Equal(new[] { expired }, Ids(user, 0, -1, -1, 0, -1));
            Assert.Equal(elsewhere, svc.GetByForeignKey(0, null, classification, null, platform, user, tag, -1, -1, 0, -1).Single().AnnouncementID);
            // Viewed flag 1 keeps only the row saved with IsViewed.
            Assert.Equal(new[] { current }, Ids(null, null, 1, -1, 0, -1));
            // Expire flag 1 drops only the announcement dated yesterday. Rows with no expiry date
            // set stay in.
            Assert.Equal(new[] { current, everywhere, elsewhere }, Ids(null, null, -1, 1, 0, -1));
            // Passing cp as the inclusive argument keeps rows on cp plus the row with no platform.
            // It leaves out elsewhere, which is on the other platform.
            Assert.Equal(new[] { expired, current, everywhere }, Ids(null, null, -1, -1, cp, -1));
            // With permission 1, auth is read as the user. That user holds a role on cp's
            // classification and platform, so the cp rows and the platform-less row pass. user + 1
            // holds no role and sees only everywhere.
            Assert.Equal(new[] { expired, current, everywhere }, Ids(null, null, -1, -1, 0, 1, user));
            Assert.Equal(new[] { everywhere }, Ids(null, null, -1, -1, 0, 1, user + 1));
        }

        [Fact]
        public void DeepGetByKeyFillsPermissionsFilesAndValueMessagesWithTheirChildren()
        {
            // The fresh group, platform, badge and statement values become the children of the
            // value messages, so the assertions can recognise them.
            int group = Next(), platform = Next(), badge = Next(), statement = Next();
            CEEditorCriteria crit = Criteria();
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = (int)enCEEditorForeignType.EditorCriteria, EntityID = crit.EditorCriteriaID, RAllow = "r" }, "");
            CEFile file = new CSFile().Save(0, null, new CEFile { Name = "a.txt" }, "");
            new CSEditorCriteriaFile().Save(0, null, new CEEditorCriteriaFile { EditorCriteriaID = crit.EditorCriteriaID, FileID = file.FileID }, "");
            new CSEditorCriteriaPlatform().Save(0, null, new CEEditorCriteriaPlatform { EditorCriteriaID = crit.EditorCriteriaID, PlatformID = platform }, "");
            // vm1 and vm2 are linked to crit. stray is not linked, but it gets the same children
            // as vm1, so the exact lists below show that stray stays out.
            int vm1 = Message(crit.EditorCriteriaID), vm2 = Message(crit.EditorCriteriaID), stray = Message(0);
            foreach (int vm in new[] { vm1, stray })
            {
                new CSValueMessageStatement().Save(0, null, new CEValueMessageStatement { ValueMessageID = vm, StatementID = statement }, "");
                new CSValueMessagePlatform().Save(0, null, new CEValueMessagePlatform { ValueMessageID = vm, PlatformID = platform }, "");
                new CSValueMessageBadge().Save(0, null, new CEValueMessageBadge { ValueMessageID = vm, BadgeID = badge }, "");
                new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = VM, EntityID = vm }, "");
            }

            // The trailing true asks for the deep load. The shallow load at the end of this block
            // leaves FileList null.
            CEEditorCriteria loaded = new CSEditorCriteria().GetByPrimaryKey(0, crit.EditorCriteriaID, true);
            Assert.Equal("r", loaded.EditorGroupForeignPermissions.Single().RAllow);
            Assert.Equal(file.FileID, loaded.EditorCriteriaFiles.Single().FileID);
            CEFile listed = loaded.FileList.Single();
            Assert.Equal(crit.EditorCriteriaID, listed.EditorCriteriaID);
            // A FileList entry carries the id of the criteria-file link it came through, so it
            // must equal the id of the single link row.
            Assert.Equal(loaded.EditorCriteriaFiles[0].EditorCriteriaFileID, listed.EditorCriteriaFileID);
            Assert.Equal(platform, loaded.EditorCriteriaPlatforms.Single().PlatformID);
            Assert.Equal(new[] { vm1, vm2 }, loaded.EditorCriteriaValueMessages.Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(new[] { vm1, vm2 }, loaded.ValueMessageList.Select(x => x.ValueMessageID).ToArray());
            CEValueMessage first = loaded.ValueMessageList[0];
            Assert.Equal(statement, first.ValueMessageStatements.Single().StatementID);
            Assert.Equal(platform, first.ValueMessagePlatforms.Single().PlatformID);
            Assert.Equal(badge, first.ValueMessageBadges.Single().BadgeID);
            Assert.Equal(group, first.EditorGroupForeignPermissions.Single().EditorGroupID);
            // vm2 was given no statement rows, and its child list is expected to be null rather
            // than empty.
            Assert.Null(loaded.ValueMessageList[1].ValueMessageStatements);
            Assert.Null(new CSEditorCriteria().GetByPrimaryKey(0, crit.EditorCriteriaID, false).FileList);

            // view-all mode: the messages of every criteria of the editor group, without permissions
            CEEditorCriteria all = Criteria(true);
            int viewGroup = Next();
            // Both criteria join viewGroup. The view-all criteria should therefore gather crit's
            // messages first and then its own, with their badges but without permission lists,
            // while its link list still holds only own.
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = viewGroup, EditorCriteriaID = crit.EditorCriteriaID }, "");
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = viewGroup, EditorCriteriaID = all.EditorCriteriaID }, "");
            int own = Message(all.EditorCriteriaID);
            CEEditorCriteria viewAll = new CSEditorCriteria().GetByPrimaryKeyForEditorGroup(0, all.EditorCriteriaID, viewGroup, true);
            Assert.Equal(new[] { vm1, vm2, own }, viewAll.ValueMessageList.Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(badge, viewAll.ValueMessageList[0].ValueMessageBadges.Single().BadgeID);
            Assert.Null(viewAll.ValueMessageList[0].EditorGroupForeignPermissions);
            Assert.Equal(own, viewAll.EditorCriteriaValueMessages.Single().ValueMessageID);
        }

        [Fact]
        public void DeepSaveSyncsPermissionsGroupLinksFilesPlatformsAndValueMessages()
        {
            // The test writes upload files to a temp folder. The deep save is expected to move
            // them into dest under generated names and leave the upload folder empty.
            string upload = Path.Combine(Path.GetTempPath(), Unique("upload")), dest = Path.Combine(Path.GetTempPath(), Unique("dest"));
            Directory.CreateDirectory(upload);
            File.WriteAllText(Path.Combine(upload, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(upload, "b.txt"), "beta");
            int group = Next(), permGroup = Next(), p1 = Next(), p2 = Next(), vm = Message(0);
            // An existing link in group has DisplayOrder 4, and the new criteria's link in that
            // group is expected to land at 5, while its link with no group id gets 1.
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = Next(), DisplayOrder = 4 }, "");

            CSEditorCriteria svc = new CSEditorCriteria();
            CEEditorCriteria_JSON crit = new CEEditorCriteria_JSON
            {
                EditorForeignTypeID = VM, Name = Unique("deep"), BaseUploadFolderPath = upload, BaseDestinationFolderPath = dest, CalculateMD5 = true,
                IsDeepSaveEditorGroupCriteria = true,
                EditorGroupCriteriaList = new CEEditorGroupCriterias { new CEEditorGroupCriteria { EditorGroupID = group }, new CEEditorGroupCriteria() },
                EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions { new CEEditorGroupForeignPermission { EditorGroupID = permGroup, UAllow = "u" } },
                EditorCriteriaFiles = new[] { new CEEditorCriteriaFile_JSON { TempFileItem = new CEFile { Name = "a.txt" } }, new CEEditorCriteriaFile_JSON { TempFileItem = new CEFile { Name = "b.txt" } } },
                EditorCriteriaPlatforms = new CEEditorCriteriaPlatforms { new CEEditorCriteriaPlatform { PlatformID = p1 }, new CEEditorCriteriaPlatform { PlatformID = p2 } },
                EditorCriteriaValueMessages = new CEEditorCriteriaValueMessages { new CEEditorCriteriaValueMessage { ValueMessageID = vm } }
            };
            // The trailing true requests the deep save, which writes the new id back into crit and
            // saves every listed child collection.
            svc.Save(0, null, crit, "deep", null, true);
            int id = crit.EditorCriteriaID;

            // A group-criteria row is looked up by group id and criteria id, and group 0 is the
            // link saved with no EditorGroupID.
            Assert.Equal(5, new CSEditorGroupCriteria().GetByPrimaryKey(0, group, id).DisplayOrder);
            Assert.Equal(1, new CSEditorGroupCriteria().GetByPrimaryKey(0, 0, id).DisplayOrder);
            CEEditorCriteria loaded = svc.GetByPrimaryKey(0, id, true);
            Assert.Equal("u", loaded.EditorGroupForeignPermissions.Single().UAllow);
            Assert.Equal(new[] { p1, p2 }, loaded.EditorCriteriaPlatforms.Select(x => x.PlatformID).ToArray());
            Assert.Equal(vm, loaded.EditorCriteriaValueMessages.Single().ValueMessageID);
            CEFile a = loaded.FileList.Single(f => f.Name == "a.txt"), b = loaded.FileList.Single(f => f.Name == "b.txt");
            Assert.Equal("txt", a.Extension);
            // A hex MD5 digest has 32 characters, so this length shows that CalculateMD5 took
            // effect.
            Assert.Equal(32, a.ExternalMD5.Length);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dest, a.GeneratedName)));
            Assert.True(File.Exists(Path.Combine(dest, b.GeneratedName)));
            Assert.Empty(Directory.GetFiles(upload));

            // The update lists only file a and platform p2. It leaves out permissions, value
            // messages and the group-link flag, and the deep save is expected to delete what is
            // missing: b's row and stored file, p1, the permission and the message link.
            CEEditorCriteria_JSON update = new CEEditorCriteria_JSON
            {
                EditorCriteriaID = id, EditorForeignTypeID = VM, Name = crit.Name, BaseUploadFolderPath = upload, BaseDestinationFolderPath = dest,
                EditorCriteriaFiles = new[] { new CEEditorCriteriaFile_JSON { FileID = a.FileID } },
                EditorCriteriaPlatforms = new CEEditorCriteriaPlatforms { new CEEditorCriteriaPlatform { PlatformID = p2 } }
            };
            svc.Save(0, null, update, "update", null, true);
            CEEditorCriteria again = svc.GetByPrimaryKey(0, id, true);
            Assert.Empty(again.EditorGroupForeignPermissions);
            Assert.Equal(a.FileID, again.FileList.Single().FileID);
            // A missing row is expected to come back as an entity with FileID 0 rather than null.
            Assert.Equal(0, new CSFile().GetByPrimaryKey(0, b.FileID).FileID);
            Assert.False(File.Exists(Path.Combine(dest, b.GeneratedName)));
            Assert.True(File.Exists(Path.Combine(dest, a.GeneratedName)));
            Assert.Equal(new[] { p2 }, again.EditorCriteriaPlatforms.Select(x => x.PlatformID).ToArray());
            Assert.Empty(again.EditorCriteriaValueMessages);
            // Removes both temp folders with their contents, including the file that the deep save
            // moved into dest.
            Directory.Delete(upload, true);
            Directory.Delete(dest, true);
        }
    }
}
