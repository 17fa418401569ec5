/*
 * Checks the value-message, statement and claim services against the database through DbTest. Each
 * test saves rows with Save(0, null, entity, "") and reads them back with GetByPrimaryKey or
 * GetByForeignKey. The assertions compare exact id arrays, so they fix both which rows match and
 * in what order. Several tests build linked graphs, such as criteria to message to statement to
 * content or file, so that foreign-key filters, deep saves and deep loads can be checked against
 * known rows. Ids from Next() fill parent or related keys for rows these tests never save
 * themselves.
 */
using System;
using System.IO;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class MessageTests : DbTest
    {
        /// <summary>
        /// The editor foreign type of value messages. Criteria and permission rows carry it so that
        /// they refer to value messages rather than to claims.
        /// </summary>
        private const int VM = (int)enCEEditorForeignType.ValueMessage;

        /// <summary>
        /// Saves a new value message with a unique input prefix. Returns the ValueMessageID found
        /// on the entity that Save hands back.
        /// </summary>
        private static int Message()
        {
            return new CSValueMessage().Save(0, null, new CEValueMessage { InputPrefix = Unique("vm") }, "").ValueMessageID;
        }

        /// <summary>
        /// Creates a statement with a unique name. When vm is nonzero it also links the statement
        /// to that message through a value-message-statement row, so vm = 0 leaves the statement
        /// unlinked.
        /// </summary>
        private static int Statement(int vm = 0)
        {
            int id = new CSStatement().Save(0, null, new CEStatement { Name = Unique("st") }, "").StatementID;
            if (vm != 0) new CSValueMessageStatement().Save(0, null, new CEValueMessageStatement { ValueMessageID = vm, StatementID = id }, "");
            return id;
        }

        /// <summary>
        /// Runs the shared CRUD check on each record type. Each lambda receives a string and builds
        /// an entity that carries it in a text field. Link records take their parent id from Next()
        /// and a fixed second key of 1.
        /// </summary>
        [Fact]
        public void RecordsOfMessagesStatementsAndClaimsSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSValueMessage(), s => new CEValueMessage { InputPrefix = s });
            Crud.Check(new CSValueMessageBadge(), s => new CEValueMessageBadge { ValueMessageID = Next(), BadgeID = 1, Text = s });
            Crud.Check(new CSValueMessagePlatform(), s => new CEValueMessagePlatform { ValueMessageID = Next(), PlatformID = 1, Name = s });
            Crud.Check(new CSValueMessageStatement(), s => new CEValueMessageStatement { ValueMessageID = Next(), StatementID = 1, MessageLiteralText = s });
            Crud.Check(new CSStatement(), s => new CEStatement { Name = s });
            Crud.Check(new CSStatementContent(), s => new CEStatementContent { StatementID = Next(), ContentID = 1, Name = s });
            Crud.Check(new CSReferenceFile(), s => new CEReferenceFile { StatementID = Next(), FileID = 1, Name = s });
            Crud.Check(new CSClaim(), s => new CEClaim { Name = s });
            Crud.Check(new CSClaimPlatform(), s => new CEClaimPlatform { ClaimID = Next(), PlatformID = 1, Name = s });
            Crud.Check(new CSClaimType(), s => new CEClaimType { Name = s });
        }

        /// <summary>
        /// Setup: two value-message criteria, crit and sibling, both belong to editor group
        /// 'group'. own is linked to crit and near is linked to sibling. far is reachable only
        /// through a permission row of permGroup. Every message gets the same platform and badge,
        /// so the platform and badge filters narrow the results only when combined with crit.
        /// </summary>
        [Fact]
        public void MessageFiltersSelectTheRightRows()
        {
            // None of these ids is saved as a row of its own. The exact-array asserts below rely
            // on no other rows referring to them.
            int group = Next(), permGroup = Next(), platform = Next(), badge = Next();
            int crit = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { EditorForeignTypeID = VM }, "").EditorCriteriaID;
            int sibling = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { EditorForeignTypeID = VM }, "").EditorCriteriaID;
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = crit }, "");
            new CSEditorGroupCriteria().Save(0, null, new CEEditorGroupCriteria { EditorGroupID = group, EditorCriteriaID = sibling }, "");
            int own = Message(), near = Message(), far = Message();
            new CSEditorCriteriaValueMessage().Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = crit, ValueMessageID = own }, "");
            new CSEditorCriteriaValueMessage().Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = sibling, ValueMessageID = near }, "");
            // far is tied to permGroup only by a foreign permission of the value-message type,
            // never by a criteria link.
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = permGroup, EditorForeignTypeID = VM, EntityID = far }, "");
            // Each statement is linked to its own message, so the statement filters follow the
            // same crit, sibling and permission layout.
            int ownStatement = Statement(own), nearStatement = Statement(near), farStatement = Statement(far);
            foreach (int vm in new[] { own, near, far })
            {
                new CSValueMessagePlatform().Save(0, null, new CEValueMessagePlatform { ValueMessageID = vm, PlatformID = platform }, "");
                new CSValueMessageBadge().Save(0, null, new CEValueMessageBadge { ValueMessageID = vm, BadgeID = badge }, "");
            }

            CSValueMessage messages = new CSValueMessage();
            // The arguments after the first are the criteria, the permission group and the editor
            // group. crit gives own and permGroup gives far. The editor group gives own and near,
            // because both criteria belong to it, while far has no criteria link.
            Assert.Equal(new[] { own }, messages.GetByForeignKey(0, crit, 0, 0).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(new[] { far }, messages.GetByForeignKey(0, 0, permGroup, 0).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(new[] { own, near }, messages.GetByForeignKey(0, 0, 0, group).Select(x => x.ValueMessageID).ToArray());
            // The statement filter by crit gives ownStatement only, and by group gives both
            // statements of group's criteria. Filtering by statement id (third argument) yields
            // the single link row, whose ValueMessageID is far.
            Assert.Equal(new[] { ownStatement }, new CSValueMessageStatement().GetByForeignKey(0, 0, 0, crit, 0).Select(x => x.StatementID).ToArray());
            Assert.Equal(new[] { ownStatement, nearStatement }, new CSValueMessageStatement().GetByForeignKey(0, 0, 0, 0, group).Select(x => x.StatementID).ToArray());
            Assert.Equal(far, new CSValueMessageStatement().GetByForeignKey(0, 0, farStatement, 0, 0).Single().ValueMessageID);
            // All three messages share the platform, so only adding crit narrows it to own. A
            // message-id filter of far (second argument) returns its one platform row.
            Assert.Equal(new[] { own }, new CSValueMessagePlatform().GetByForeignKey(0, 0, platform, crit, 0).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(new[] { own, near }, new CSValueMessagePlatform().GetByForeignKey(0, 0, 0, 0, group).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(platform, new CSValueMessagePlatform().GetByForeignKey(0, far, 0, 0, 0).Single().PlatformID);
            // The badge filters follow the same pattern as the platform filters: badge plus crit
            // gives own, group gives own and near, and far's row carries the badge.
            Assert.Equal(new[] { own }, new CSValueMessageBadge().GetByForeignKey(0, 0, badge, crit, 0).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(new[] { own, near }, new CSValueMessageBadge().GetByForeignKey(0, 0, 0, 0, group).Select(x => x.ValueMessageID).ToArray());
            Assert.Equal(badge, new CSValueMessageBadge().GetByForeignKey(0, far, 0, 0, 0).Single().BadgeID);

            // statements and their contents and reference files
            Assert.Equal(new[] { nearStatement }, new CSStatement().GetByForeignKey(0, near).Select(x => x.StatementID).ToArray());
            // Two reference files go to different statements, file on nearStatement and file + 1
            // on farStatement, so each filter below must pick exactly one of them.
            int file = Next(), content = Next();
            new CSReferenceFile().Save(0, null, new CEReferenceFile { StatementID = nearStatement, FileID = file }, "");
            new CSReferenceFile().Save(0, null, new CEReferenceFile { StatementID = farStatement, FileID = file + 1 }, "");
            // The fourth argument filters by value message, so near reaches its statement's file.
            // The third argument filters by file id and the second by statement id.
            Assert.Equal(new[] { file }, new CSReferenceFile().GetByForeignKey(0, 0, 0, near).Select(x => x.FileID).ToArray());
            Assert.Equal(farStatement, new CSReferenceFile().GetByForeignKey(0, 0, file + 1, 0).Single().StatementID);
            Assert.Equal(file, new CSReferenceFile().GetByForeignKey(0, nearStatement, 0, 0).Single().FileID);
            // Statement content is found both by statement (second argument) and by content (third
            // argument).
            new CSStatementContent().Save(0, null, new CEStatementContent { StatementID = ownStatement, ContentID = content }, "");
            Assert.Equal(content, new CSStatementContent().GetByForeignKey(0, ownStatement, 0).Single().ContentID);
            Assert.Equal(ownStatement, new CSStatementContent().GetByForeignKey(0, 0, content).Single().StatementID);
        }

        /// <summary>
        /// restricted carries a type, badge, message and the restricted flag. open carries the same
        /// type and a statement.
        /// </summary>
        [Fact]
        public void ClaimFiltersSelectTheRightRows()
        {
            // Only type is matched by the helper on every call. The other ids serve as filter
            // values and are never saved as rows.
            int type = Next(), badge = Next(), vm = Next(), statement = Next(), group = Next(), platform = Next();
            CSClaim svc = new CSClaim();
            int restricted = svc.Save(0, null, new CEClaim { ClaimTypeID = type, BadgeID = badge, ValueMessageID = vm, IsRestrictedAccess = true }, "").ClaimID;
            int open = svc.Save(0, null, new CEClaim { ClaimTypeID = type, StatementID = statement }, "").ClaimID;
            // open gets a permission of the claim foreign type. restricted gets one from the same
            // group but with a negative type built from -Next(), so the group filter must not
            // count it.
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = (int)enCEEditorForeignType.Claim, EntityID = open }, "");
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = -Next(), EntityID = restricted }, "");
            // Always filters by type and passes badge, message, statement, group and restricted
            // values through. The asserts show r = -1 applies no restricted filter, 1 keeps only
            // restricted claims and 0 keeps only open ones.
            int[] Claims(int b, int? v, int? s, int g, int r) { return svc.GetByForeignKey(0, type, b, v, s, g, r).Select(c => c.ClaimID).ToArray(); }
            // With every other filter neutral, both claims of the type come back, restricted
            // first.
            Assert.Equal(new[] { restricted, open }, Claims(0, null, null, 0, -1));
            // restricted has a message and no statement, yet it matches with 0 passed for both. So
            // 0 here acts like null and applies no filter.
            Assert.Equal(new[] { restricted }, Claims(badge, 0, 0, 0, -1));
            Assert.Equal(new[] { restricted }, Claims(0, vm, null, 0, -1));
            Assert.Equal(new[] { open }, Claims(0, null, statement, 0, -1));
            // Only the claim-type permission counts for the group filter, so restricted stays out.
            Assert.Equal(new[] { open }, Claims(0, null, null, group, -1));
            Assert.Equal(new[] { restricted }, Claims(0, null, null, 0, 1));
            Assert.Equal(new[] { open }, Claims(0, null, null, 0, 0));

            // The claim platform row is found by platform (third argument) and by claim (second
            // argument).
            new CSClaimPlatform().Save(0, null, new CEClaimPlatform { ClaimID = open, PlatformID = platform }, "");
            Assert.Equal(open, new CSClaimPlatform().GetByForeignKey(0, 0, platform).Single().ClaimID);
            Assert.Equal(platform, new CSClaimPlatform().GetByForeignKey(0, open, 0).Single().PlatformID);
            // GetByForeignKey(0, 1) includes the restricted type and leaves out the default one.
            // Contains is used because other types may also match.
            int restrictedType = new CSClaimType().Save(0, null, new CEClaimType { IsRestrictedAccess = true }, "").ClaimTypeID;
            int openType = new CSClaimType().Save(0, null, new CEClaimType(), "").ClaimTypeID;
            Assert.Contains(new CSClaimType().GetByForeignKey(0, 1), t => t.ClaimTypeID == restrictedType);
            Assert.DoesNotContain(new CSClaimType().GetByForeignKey(0, 1), t => t.ClaimTypeID == openType);
        }

        /// <summary>
        /// Save's last argument true writes the child collections too, and GetByPrimaryKey with
        /// true loads them back.
        /// </summary>
        [Fact]
        public void ClaimDeepSaveAndGetCarryPlatformsAndPermissions()
        {
            int p1 = Next(), p2 = Next(), g1 = Next(), g2 = Next();
            CSClaim svc = new CSClaim();
            CEClaim claim = svc.Save(0, null, new CEClaim
            {
                Name = Unique("claim"),
                ClaimPlatforms = new CEClaimPlatforms { new CEClaimPlatform { PlatformID = p1 }, new CEClaimPlatform { PlatformID = p2 } },
                EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions { new CEEditorGroupForeignPermission { EditorGroupID = g1 } }
            }, "", null, true);
            CEClaim loaded = svc.GetByPrimaryKey(0, claim.ClaimID, true);
            Assert.Equal(new[] { p1, p2 }, loaded.ClaimPlatforms.Select(x => x.PlatformID).ToArray());
            // The permission's EditorForeignTypeID was never set by the test, yet it loads as the
            // claim type.
            Assert.Equal((int)enCEEditorForeignType.Claim, loaded.EditorGroupForeignPermissions.Single().EditorForeignTypeID);

            // The second deep save replaces both child lists: only p2 and g2 remain, so children
            // missing from the new lists are removed.
            loaded.ClaimPlatforms = new CEClaimPlatforms { new CEClaimPlatform { PlatformID = p2 } };
            loaded.EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions { new CEEditorGroupForeignPermission { EditorGroupID = g2 } };
            svc.Save(0, null, loaded, "", null, true);
            CEClaim again = svc.GetByPrimaryKey(0, claim.ClaimID, true);
            Assert.Equal(new[] { p2 }, again.ClaimPlatforms.Select(x => x.PlatformID).ToArray());
            Assert.Equal(new[] { g2 }, again.EditorGroupForeignPermissions.Select(x => x.EditorGroupID).ToArray());
        }

        [Fact]
        public void CriteriaValueMessageSaveWritesTheMessageWithPermissionsReferencesBadgesStatementsAndPlatforms()
        {
            // crit and group are Next() ids, not saved criteria or groups. old is an existing
            // statement with no message link.
            int crit = Next(), group = Next(), b1 = Next(), b2 = Next(), p1 = Next(), p2 = Next(), old = Statement();
            CSEditorCriteriaValueMessage svc = new CSEditorCriteriaValueMessage();
            // sibling is saved shallow (last argument false) with a new message, so that link can
            // later reference it.
            CEEditorCriteriaValueMessage sibling = svc.Save(0, null, new CEEditorCriteriaValueMessage { EditorCriteriaID = crit, ValueMessageID = Message() }, "", null, false);
            // link has no ValueMessageID. The deep save creates the message from ValueMessageItem
            // together with its permission, badge, platform and statements, then writes the new id
            // back into link. The first statement entry, with TempID -1 and a TempStatementItem,
            // creates a new statement; the second points at old.
            CEEditorCriteriaValueMessage link = new CEEditorCriteriaValueMessage
            {
                EditorCriteriaID = crit, DisplayOrder = 10,
                ReferencedCriteriaValueMessage = new CEEditorCriteriaValueMessages { sibling },
                ValueMessageItem = new CEValueMessage
                {
                    InputPrefix = Unique("deep"),
                    EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions { new CEEditorGroupForeignPermission { EditorGroupID = group } },
                    ValueMessageBadges = new CEValueMessageBadges { new CEValueMessageBadge { BadgeID = b1 } },
                    ValueMessagePlatforms = new CEValueMessagePlatforms { new CEValueMessagePlatform { PlatformID = p1 } },
                    ValueMessageStatements = new CEValueMessageStatements
                    {
                        new CEValueMessageStatement { TempID = -1, TempStatementItem = new CEStatement { Name = "new" }, DisplayOrder = 1 },
                        new CEValueMessageStatement { StatementID = old, DisplayOrder = 2 }
                    }
                }
            };
            svc.Save(0, null, link);
            int vm = link.ValueMessageID;
            Assert.NotEqual(0, vm);
            Assert.Equal(vm, svc.GetByPrimaryKey(0, crit, vm).ValueMessageID);
            // After the save, sibling, which was passed in ReferencedCriteriaValueMessage, reads
            // back with DisplayOrder 9, while link was given 10.
            Assert.Equal(9, svc.GetByPrimaryKey(0, crit, sibling.ValueMessageID).DisplayOrder);
            CEValueMessage loaded = new CSValueMessage().GetByPrimaryKey(0, vm, true);
            Assert.Equal(group, loaded.EditorGroupForeignPermissions.Single().EditorGroupID);
            Assert.Equal(b1, loaded.ValueMessageBadges.Single().BadgeID);
            // The id of the created statement is read from the entity inside link, so Save writes
            // generated ids into the objects passed to it. The loaded order, created then old,
            // matches DisplayOrder 1 and 2.
            int created = link.ValueMessageItem.ValueMessageStatements[0].StatementID;
            Assert.Equal(new[] { created, old }, loaded.ValueMessageStatements.Select(x => x.StatementID).ToArray());
            // A deep load fills TempStatementItem with the linked statement, so its saved name is
            // visible.
            Assert.Equal("new", loaded.ValueMessageStatements[0].TempStatementItem.Name);
            Assert.Equal(p1, new CSValueMessagePlatform().GetByForeignKey(0, vm, 0, 0, 0).Single().PlatformID);

            // update: badges, statements and platforms replaced
            link.ValueMessageItem.ValueMessageBadges = new CEValueMessageBadges { new CEValueMessageBadge { BadgeID = b2 } };
            // Each child list now holds one entry, and the single-row asserts show the old badge,
            // platform and new statement were removed.
            link.ValueMessageItem.ValueMessagePlatforms = new CEValueMessagePlatforms { new CEValueMessagePlatform { PlatformID = p2 } };
            link.ValueMessageItem.ValueMessageStatements = new CEValueMessageStatements { new CEValueMessageStatement { StatementID = old } };
            // A null reference list means this save leaves the criteria references untouched.
            link.ReferencedCriteriaValueMessage = null;
            svc.Save(0, null, link);
            Assert.Equal(b2, new CSValueMessageBadge().GetByForeignKey(0, vm, 0, 0, 0).Single().BadgeID);
            Assert.Equal(p2, new CSValueMessagePlatform().GetByForeignKey(0, vm, 0, 0, 0).Single().PlatformID);
            Assert.Equal(old, new CSValueMessageStatement().GetByForeignKey(0, vm, 0, 0, 0).Single().StatementID);

            // a shallow reference-list save writes only the references
            sibling.DisplayOrder = 42;
            // list's ValueMessageID comes from Next() and is never saved. With IsSaveReferenceList
            // set, the save writes sibling's new DisplayOrder of 42 but writes no row for list.
            // The lookup for list returns an entity whose ValueMessageID is 0, which shows a
            // missing row comes back as an empty entity rather than null.
            CEEditorCriteriaValueMessage list = new CEEditorCriteriaValueMessage { EditorCriteriaID = crit, ValueMessageID = Next(), IsSaveReferenceList = true, ReferencedCriteriaValueMessage = new CEEditorCriteriaValueMessages { sibling } };
            svc.Save(0, null, list, "", null, false);
            Assert.Equal(42, svc.GetByPrimaryKey(0, crit, sibling.ValueMessageID).DisplayOrder);
            Assert.Equal(0, svc.GetByPrimaryKey(0, crit, list.ValueMessageID).ValueMessageID);
        }

        [Fact]
        public void ValueMessageDeepGetCarriesItsStatementsOrOneOfThem()
        {
            // s1 gets DisplayOrder 2 and s2 gets 1, and only s1 gets a content row.
            int vm = Message(), group = Next(), badge = Next();
            int s1 = Statement(), s2 = Statement();
            new CSValueMessageStatement().Save(0, null, new CEValueMessageStatement { ValueMessageID = vm, StatementID = s1, DisplayOrder = 2 }, "");
            new CSValueMessageStatement().Save(0, null, new CEValueMessageStatement { ValueMessageID = vm, StatementID = s2, DisplayOrder = 1 }, "");
            new CSValueMessageBadge().Save(0, null, new CEValueMessageBadge { ValueMessageID = vm, BadgeID = badge }, "");
            new CSEditorGroupForeignPermission().Save(0, null, new CEEditorGroupForeignPermission { EditorGroupID = group, EditorForeignTypeID = VM, EntityID = vm }, "");
            new CSStatementContent().Save(0, null, new CEStatementContent { StatementID = s1, ContentID = Next() }, "");

            CEValueMessage all = new CSValueMessage().GetByPrimaryKey(0, vm, true);
            // The deep get returns s2 then s1, following DisplayOrder rather than save order.
            Assert.Equal(new[] { s2, s1 }, all.ValueMessageStatements.Select(x => x.TempStatementItem.StatementID).ToArray());
            Assert.Equal(badge, all.ValueMessageBadges.Single().BadgeID);
            Assert.Equal(group, all.EditorGroupForeignPermissions.Single().EditorGroupID);
            // Index 1 is s1, which does have content, yet its StatementContentList stays null when
            // the whole message is loaded.
            Assert.Null(all.ValueMessageStatements[1].TempStatementItem.StatementContentList);

            // This overload narrows the load to statement s1 and does fill its content list with
            // the one content row.
            CEValueMessage one = new CSValueMessage().GetByPrimaryKey(0, vm, s1, true);
            Assert.Equal(s1, one.ValueMessageStatements.Single().TempStatementItem.StatementID);
            Assert.Single(one.ValueMessageStatements[0].TempStatementItem.StatementContentList);
        }

        [Fact]
        public void StatementDeepGetCarriesContentsReferenceFilesFilesAndResources()
        {
            // resource comes from Next() and is never saved. The content and file are real rows.
            int statement = Statement(), resource = Next();
            int content = new CSContent().Save(0, null, new CEContent { Name = "c" }, "").ContentID;
            new CSStatementContent().Save(0, null, new CEStatementContent { StatementID = statement, ContentID = content }, "");
            int file = new CSFile().Save(0, null, new CEFile { Name = "ref.pdf" }, "").FileID;
            new CSReferenceFile().Save(0, null, new CEReferenceFile { StatementID = statement, FileID = file }, "");
            new CSRepositoryResourceStatement().Save(0, null, new CERepositoryResourceStatement { ResourceID = resource, StatementID = statement }, "");

            CEStatement loaded = new CSStatement().GetByPrimaryKey(0, statement, true);
            Assert.Equal("c", loaded.StatementContentList.Single().TempContentItem.Name);
            Assert.Equal(file, loaded.StatementReferenceFiles.Single().FileID);
            // The file was saved with the name ref.pdf and loads with Extension "pdf".
            Assert.Equal("pdf", loaded.FileList.Single().Extension);
            Assert.Equal(resource, loaded.StatementResources.Single().ResourceID);
            // Loading with the extra true argument leaves StatementContentList null but still
            // fills FileList.
            CEStatement export = new CSStatement().GetByPrimaryKey(0, statement, true, true);
            Assert.Null(export.StatementContentList);
            Assert.Equal(file, export.FileList.Single().FileID);
        }

        [Fact]
        public void StatementDeepSaveWritesContentsReferenceFilesWithUploadsAndResourcesByEditType()
        {
            // upload and dest are unique temp folders. The test creates only upload; the read
            // after the save shows the file ends up in dest.
            string upload = Path.Combine(Path.GetTempPath(), Unique("upload")), dest = Path.Combine(Path.GetTempPath(), Unique("dest"));
            Directory.CreateDirectory(upload);
            File.WriteAllText(Path.Combine(upload, "ref.txt"), "reference");
            int r1 = Next(), r2 = Next();
            CSStatement svc = new CSStatement();
            // New contents in ContentList are keyed by negative TempContentID, and
            // StatementContentList rows with the same TempContentID and EditType 1 link them. The
            // row with EditType 0 is not written, since the load shows only body and note. The
            // reference file with EditType 1 names ref.txt from the upload folder.
            CEStatement_JSON statement = new CEStatement_JSON
            {
                Name = Unique("deep"), BaseUploadFolderPath = upload, BaseDestinationFolderPath = dest,
                ContentList = new[] { new CEContent_JSON { TempContentID = -1, Name = "body" }, new CEContent_JSON { TempContentID = -2, Name = "note" } },
                StatementContentList = new CEStatementContents
                {
                    new CEStatementContent { TempContentID = -1, EditType = 1, DisplayOrder = 1 },
                    new CEStatementContent { TempContentID = -2, EditType = 1, DisplayOrder = 2 },
                    new CEStatementContent { ContentID = Next(), EditType = 0 }
                },
                StatementReferenceFiles = new CEReferenceFiles { new CEReferenceFile { EditType = 1, TempFileItem = new CEFile { Name = "ref.txt" } } },
                StatementResources = new CERepositoryResourceStatements { new CERepositoryResourceStatement { ResourceID = r1 }, new CERepositoryResourceStatement { ResourceID = r2 } }
            };
            svc.Save(0, null, statement);
            // After the save, StatementID and the first content's ContentID are set on the objects
            // that were passed in.
            int id = statement.StatementID, content = statement.ContentList[0].ContentID;

            CEStatement loaded = svc.GetByPrimaryKey(0, id, true);
            Assert.Equal(new[] { "body", "note" }, loaded.StatementContentList.Select(x => x.TempContentItem.Name).ToArray());
            Assert.Equal(content, loaded.StatementContentList[0].ContentID);
            // The file was moved: it is readable in dest under GeneratedName and is gone from
            // upload.
            CEFile file = loaded.FileList.Single();
            Assert.Equal(file.FileID, loaded.StatementReferenceFiles.Single().FileID);
            Assert.Equal("reference", File.ReadAllText(Path.Combine(dest, file.GeneratedName)));
            Assert.False(File.Exists(Path.Combine(upload, "ref.txt")));
            Assert.Equal(new[] { r1, r2 }, loaded.StatementResources.Select(x => x.ResourceID).ToArray());

            // EditType 2 on the body link and on the reference file removes them. The asserts show
            // the content row, the file row and the stored file are deleted too. The resource list
            // holding only r2 replaces r1 and r2.
            CEStatement_JSON update = new CEStatement_JSON
            {
                StatementID = id, Name = statement.Name, BaseUploadFolderPath = upload, BaseDestinationFolderPath = dest,
                StatementContentList = new CEStatementContents { new CEStatementContent { StatementID = id, ContentID = content, EditType = 2, TempContentItem = new CEContent { ContentID = content } } },
                StatementReferenceFiles = new CEReferenceFiles { new CEReferenceFile { StatementID = id, FileID = file.FileID, EditType = 2, TempFileItem = file } },
                StatementResources = new CERepositoryResourceStatements { new CERepositoryResourceStatement { ResourceID = r2 } }
            };
            svc.Save(0, null, update);
            CEStatement again = svc.GetByPrimaryKey(0, id, true);
            Assert.Equal("note", again.StatementContentList.Single().TempContentItem.Name);
            Assert.Equal(0, new CSContent().GetByPrimaryKey(0, content).ContentID);
            Assert.Empty(again.StatementReferenceFiles);
            Assert.Equal(0, new CSFile().GetByPrimaryKey(0, file.FileID).FileID);
            Assert.False(File.Exists(Path.Combine(dest, file.GeneratedName)));
            Assert.Equal(new[] { r2 }, again.StatementResources.Select(x => x.ResourceID).ToArray());

            // a deep save that carries no reference-file list
            svc.Save(0, null, new CEStatement_JSON { StatementID = id, Name = "renamed" });
            Assert.Equal("renamed", svc.GetByPrimaryKey(0, id, true).Name);
            Assert.Empty(svc.GetByPrimaryKey(0, id, true).StatementResources);
            // Removes both temp folders; dest exists by now because the save created it.
            Directory.Delete(upload, true);
            Directory.Delete(dest, true);
        }

        [Fact]
        public void ValueMessageStatementSaveWritesItsReferenceList()
        {
            // None of these ids is saved as a message or statement row.
            int vm = Next(), s1 = Next(), s2 = Next();
            CSValueMessageStatement svc = new CSValueMessageStatement();
            CEValueMessageStatement reference = new CEValueMessageStatement { ValueMessageID = vm, StatementID = s2, DisplayOrder = 5 };
            // With IsSaveReferenceList set, one save writes the link itself (s1) plus every
            // referenced link, here s2 with DisplayOrder 5.
            svc.Save(0, null, new CEValueMessageStatement { ValueMessageID = vm, StatementID = s1, IsSaveReferenceList = true, ReferencedValueMessageStatements = new CEValueMessageStatements { reference } }, "");
            Assert.Equal(new[] { s1, s2 }, svc.GetByForeignKey(0, vm, 0, 0, 0).Select(x => x.StatementID).ToArray());
            Assert.Equal(5, svc.GetByPrimaryKey(0, vm, s2).DisplayOrder);
        }
    }
}
