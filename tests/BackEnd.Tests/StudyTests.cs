/*
 * Checks the study services. Studies, fields and their link rows first go through the Crud.Check
 * round. Next come the study filters: platform, completion, date, per-user temporary filter,
 * classification and component. Last, a deep save and deep get sync a study's field values,
 * platforms, resource link, users and key opinion leaders. Each test keys its rows by fresh _next
 * values and unique names, so the filters only match rows made in that test.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class StudyTests : DbTest
    {

        [Fact]
        public void RecordsOfStudiesFieldsAndTheirLinksSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSStudy(), s => new CEStudy { Name = s, IsCompleted = true, ClassificationID = 1 });
            Crud.Check(new CSStudyField(), s => new CEStudyField { Name = s, EditorDataTypeID = 2 });
            // StudyID comes from ++_next on each call, which keeps each built link under its own
            // study.
            Crud.Check(new CSStudyFieldValue(), s => new CEStudyFieldValue { StudyID = ++_next, FieldID = 1, Name = s });
            Crud.Check(new CSStudyPlatform(), s => new CEStudyPlatform { StudyID = ++_next, PlatformID = 1, Name = s });
            Crud.Check(new CSStudyUser(), s => new CEStudyUser { StudyID = ++_next, UserID = 1, Name = s });
        }

        [Fact]
        public void StudyFiltersByPlatformDateUserFilterAndKeysSelectTheRightRows()
        {
            // A fresh classification keeps other tests' studies out of every lookup. user is the
            // caller passed to the filters.
            int classification = ++_next, user = ++_next;
            CSStudy svc = new CSStudy();
            // march has component 1, runs from 1 March to 31 March 2030, leaves IsCompleted unset
            // and is on platform 7. Its StudyPlatforms are saved with it, as the platform filter
            // below needs.
            CEStudy march = svc.Save(0, null, new CEStudy { Name = "march", ClassificationID = classification, ComponentID = 1, StartDate = new DateTime(2030, 3, 1), EndDate = new DateTime(2030, 3, 31),
                StudyPlatforms = new CEStudyPlatforms { new CEStudyPlatform { PlatformID = 7 } } }, "", null, true);
            // open has component 2, is completed, starts on 20 March with no end date, and is on
            // platform 8.
            CEStudy open = svc.Save(0, null, new CEStudy { Name = "open", ClassificationID = classification, ComponentID = 2, IsCompleted = true, StartDate = new DateTime(2030, 3, 20),
                StudyPlatforms = new CEStudyPlatforms { new CEStudyPlatform { PlatformID = 8 } } }, "", null, true);
            int[] Ids(CEStudys list) { return list.Select(s => s.StudyID).ToArray(); }

            // After the user, the places are platform, completion, date, temporary filter,
            // classification and component. Here 0, -1, DateTime.MinValue and null leave those
            // criteria out, so both studies match.
            Assert.Equal(new[] { march.StudyID, open.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, DateTime.MinValue, null, classification, 0)));
            Assert.Equal(new[] { march.StudyID }, Ids(svc.GetByForeignKey(user, 7, -1, DateTime.MinValue, null, classification, 0)));
            // Completion 1 keeps only the completed study.
            Assert.Equal(new[] { open.StudyID }, Ids(svc.GetByForeignKey(user, 0, 1, DateTime.MinValue, null, classification, 0)));
            Assert.Equal(new[] { open.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, DateTime.MinValue, null, classification, 2)));
            // 10 March falls inside march's range but before open starts on 20 March.
            Assert.Equal(new[] { march.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, new DateTime(2030, 3, 10), null, classification, 0)));
            // 18:00 on 31 March still matches march although its EndDate is midnight that day, so
            // the end bound covers the whole end day.
            Assert.Equal(new[] { march.StudyID, open.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, new DateTime(2030, 3, 31, 18, 0, 0), null, classification, 0)));
            // In 2031 only open matches, because it has no end date.
            Assert.Equal(new[] { open.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, new DateTime(2031, 1, 1), null, classification, 0)));

            // The caller's temporary filter holds the "open" study; another user's filter of that name holds "march".
            string filter = Unique("flt");
            new CSEditorTempUserFilterValue().SaveAllByFilterEntityType(user, null, filter, 0, new CEEditorTempUserFilterValues
            {
                new CEEditorTempUserFilterValue { FilterID = filter, UserID = user, EntityTypeID = 1, ItemID = open.StudyID },
                new CEEditorTempUserFilterValue { FilterID = filter, UserID = user + 1, EntityTypeID = 1, ItemID = march.StudyID }
            }, false, false, null);
            // The same filter name gives each user only their own values: user gets open and user
            // + 1 gets march.
            Assert.Equal(new[] { open.StudyID }, Ids(svc.GetByForeignKey(user, 0, -1, DateTime.MinValue, filter, classification, 0)));
            Assert.Equal(new[] { march.StudyID }, Ids(svc.GetByForeignKey(user + 1, 0, -1, DateTime.MinValue, filter, classification, 0)));

            foreach (int study in new[] { march.StudyID, open.StudyID })
            {
                new CSStudyUser().Save(0, null, new CEStudyUser { StudyID = study, UserID = 5 }, "");
                new CSKeyOpinionLeaderStudy().Save(0, null, new CEKeyOpinionLeaderStudy { StudyID = study, KeyOpinionLeaderID = 6 }, "");
            }
            // Every link is saved for both studies, and the filter narrows the platform, user and
            // key opinion leader lookups to open.
            Assert.Equal(new[] { open.StudyID }, new CSStudyPlatform().GetByForeignKey(user, 0, 0, filter).Select(p => p.StudyID));
            Assert.Equal(new[] { 8 }, new CSStudyPlatform().GetByForeignKey(user, 0, 8, filter).Select(p => p.PlatformID));
            Assert.Equal(new[] { open.StudyID }, new CSStudyUser().GetByForeignKey(user, 0, 5, filter).Select(u => u.StudyID));
            Assert.Equal(new[] { open.StudyID }, new CSKeyOpinionLeaderStudy().GetByForeignKey(user, 6, 0, filter).Select(k => k.StudyID));
            // Without a filter, both studies' rows for leader 6 appear. Counting just these two
            // IDs keeps rows that other tests put under the fixed value 6 out of the check.
            Assert.Equal(2, new CSKeyOpinionLeaderStudy().GetByForeignKey(user, 6, 0, null).Count(k => k.StudyID == march.StudyID || k.StudyID == open.StudyID));

            string name = Unique("field");
            CEStudyField field = new CSStudyField().Save(0, null, new CEStudyField { Name = name, EditorDataTypeID = 3 }, "");
            Assert.Equal(new[] { field.FieldID }, new CSStudyField().GetByForeignKey(0, 3, name).Select(f => f.FieldID));
            // Data type 4 with the same name finds nothing, so both arguments must match.
            Assert.Empty(new CSStudyField().GetByForeignKey(0, 4, name));
            new CSStudyFieldValue().Save(0, null, new CEStudyFieldValue { StudyID = open.StudyID, FieldID = field.FieldID, Name = "v" }, "");
            Assert.Equal("v", new CSStudyFieldValue().GetByForeignKey(0, 0, field.FieldID).Single().Name);
        }

        [Fact]
        public void DeepSaveSyncsFieldValuesPlatformsResourceUsersAndKeyOpinionLeadersAndDeepGetLoadsThem()
        {
            CSStudy svc = new CSStudy();
            // One deep save writes the study with its four child lists and the resource link.
            CEStudy study = svc.Save(0, null, new CEStudy
            {
                Name = Unique("study"),
                StudyFieldValues = new CEStudyFieldValues { new CEStudyFieldValue { FieldID = 1, Name = "one" }, new CEStudyFieldValue { FieldID = 2, Name = "two" } },
                StudyPlatforms = new CEStudyPlatforms { new CEStudyPlatform { PlatformID = 1 } },
                StudyResource = new CERepositoryResourceStudy { ResourceID = 44 },
                StudyUsers = new CEStudyUsers { new CEStudyUser { UserID = 1 }, new CEStudyUser { UserID = 2 } },
                StudyKeyOpinionLeaders = new CEKeyOpinionLeaderStudys { new CEKeyOpinionLeaderStudy { KeyOpinionLeaderID = 3 } }
            }, "new", null, true);

            CEStudy loaded = svc.GetByPrimaryKey(0, study.StudyID, true);
            Assert.Equal(new[] { "one", "two" }, loaded.StudyFieldValues.Select(v => v.Name));
            Assert.Equal(new[] { 1 }, loaded.StudyPlatforms.Select(p => p.PlatformID));
            Assert.Equal(44, loaded.StudyResource.ResourceID);
            Assert.Equal(new[] { 1, 2 }, loaded.StudyUsers.Select(u => u.UserID));
            Assert.Equal(new[] { 3 }, loaded.StudyKeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));

            // Edits for the second deep save: rename the second value and drop the first, add
            // platform 2, null out the resource and the users, and swap leader 3 for 4.
            loaded.StudyFieldValues[1].Name = "deux";
            loaded.StudyFieldValues.RemoveAt(0);
            loaded.StudyPlatforms.Add(new CEStudyPlatform { PlatformID = 2 });
            loaded.StudyResource = null;
            loaded.StudyUsers = null;
            loaded.StudyKeyOpinionLeaders = new CEKeyOpinionLeaderStudys { new CEKeyOpinionLeaderStudy { KeyOpinionLeaderID = 4 } };
            svc.Save(0, null, loaded, "update", null, true);

            CEStudy again = svc.GetByPrimaryKey(0, study.StudyID, true);
            // The removed value is gone and the renamed one is stored; the platform list grew to 1
            // and 2.
            Assert.Equal(new[] { "deux" }, again.StudyFieldValues.Select(v => v.Name));
            Assert.Equal(new[] { 1, 2 }, again.StudyPlatforms.Select(p => p.PlatformID));
            // A null StudyResource or StudyUsers on save removes those links. The deep get then
            // returns null for the resource and an empty list for the users.
            Assert.Null(again.StudyResource);
            Assert.Empty(again.StudyUsers);
            // Leader 3 was replaced by leader 4 rather than joined by it.
            Assert.Equal(new[] { 4 }, again.StudyKeyOpinionLeaders.Select(k => k.KeyOpinionLeaderID));
        }
    }
}
