/*
 * Checks the repository services against the test database. Each service first goes through the
 * shared Crud.Check round, with a factory that builds an entity from a string. Then the
 * foreign-key lookups are checked: a few rows are saved under fresh keys, and the test asserts
 * which of them each GetByForeignKey call returns. Keys come from the shared _next counter, so
 * rows from other tests never match a lookup. Fixed values such as 1 fill the link columns the
 * lookups here leave unused.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Derives from DbTest, whose constructor calls TestDb.Ensure, so every test runs against the
    /// per-process database built from db/schema.sql.
    /// </summary>
    public class RepositoryTests : DbTest
    {

        [Fact]
        public void RecordsOfCategoriesDocumentTypesFieldsAndViews()
        {
            Crud.Check(new CSRepositoryCategory(), s => new CERepositoryCategory { Name = s });
            // The factory runs ++_next on each call, so every category field it builds gets a
            // CategoryID no earlier row holds. The counter starts at 1000000, well under the
            // 100000000 where TestDb restarts non-smallint identity columns.
            Crud.Check(new CSRepositoryCategoryField(), s => new CERepositoryCategoryField { CategoryID = ++_next, FieldID = 1, Name = s });
            Crud.Check(new CSRepositoryDocumentType(), s => new CERepositoryDocumentType { Name = s });
            Crud.Check(new CSRepositoryDocumentTypeComponent(), s => new CERepositoryDocumentTypeComponent { DocumentTypeID = ++_next, ComponentID = 1, Name = s });
            Crud.Check(new CSRepositoryField(), s => new CERepositoryField { EditorDataTypeID = 1, Name = s });
            Crud.Check(new CSRepositoryUserView(), s => new CERepositoryUserView { UserID = 1, Name = s });
            Crud.Check(new CSRepositoryUserViewField(), s => new CERepositoryUserViewField { ViewID = ++_next, FieldID = 1, Name = s });
        }

        [Fact]
        public void RecordsOfResourcesAndTheirLinks()
        {
            Crud.Check(new CSRepositoryResource(), s => new CERepositoryResource { UserID = 1, FileName = s });
            Crud.Check(new CSRepositoryResourceActivity(), s => new CERepositoryResourceActivity { ResourceID = ++_next, ActivityID = 1, ResourceTypesActivity = s });
            Crud.Check(new CSRepositoryResourceEvent(), s => new CERepositoryResourceEvent { ResourceID = ++_next, EventID = 1, ResourceTypesEvent = s });
            Crud.Check(new CSRepositoryResourceKeyOpinionLeader(), s => new CERepositoryResourceKeyOpinionLeader { ResourceID = ++_next, KeyOpinionLeaderID = 1, Name = s });
            Crud.Check(new CSRepositoryResourcePlatform(), s => new CERepositoryResourcePlatform { ResourceID = ++_next, PlatformID = 1, Name = s });
            Crud.Check(new CSRepositoryResourceStatement(), s => new CERepositoryResourceStatement { ResourceID = ++_next, StatementID = 1, Name = s });
            Crud.Check(new CSRepositoryResourceStudy(), s => new CERepositoryResourceStudy { StudyID = ++_next, ResourceID = 1, Name = s });
            Crud.Check(new CSRepositoryResourceUserFavorite(), s => new CERepositoryResourceUserFavorite { ResourceID = ++_next, UserID = 1, Name = s });
        }

        [Fact]
        public void JoinFiltersSelectTheRightRows()
        {
            // type and component are fresh counted values used only as foreign keys. No document
            // type or component row with these IDs is saved, because the lookups below only need
            // the link columns to match.
            int type = ++_next, component = ++_next;
            CSRepositoryCategory categories = new CSRepositoryCategory();
            // Save hands back the stored entity with its generated CategoryID filled in, and the
            // asserts use that ID as the row's identity.
            int own = categories.Save(0, null, new CERepositoryCategory { DocumentTypeID = type, Name = "own" }, "").CategoryID;
            int shared = categories.Save(0, null, new CERepositoryCategory { Name = "shared" }, "").CategoryID;
            int other = categories.Save(0, null, new CERepositoryCategory { DocumentTypeID = ++_next, Name = "other" }, "").CategoryID;
            // In the lookup by document type, the category tied to type and the one whose
            // DocumentTypeID was left unset must both come back, while the one tied to another
            // fresh type must not. Contains is used because unset-type categories saved by other
            // tests can appear as well.
            int[] inContext = categories.GetByForeignKey(0, type).Select(c => c.CategoryID).ToArray();
            Assert.Contains(own, inContext);
            Assert.Contains(shared, inContext);
            Assert.DoesNotContain(other, inContext);

            CSRepositoryDocumentType types = new CSRepositoryDocumentType();
            int visible = types.Save(0, null, new CERepositoryDocumentType { Name = "visible" }, "").DocumentTypeID;
            // This type is saved with no component link, so the lookup by component must skip it.
            types.Save(0, null, new CERepositoryDocumentType { Name = "hidden" }, "");
            new CSRepositoryDocumentTypeComponent().Save(0, null, new CERepositoryDocumentTypeComponent { DocumentTypeID = visible, ComponentID = component }, "");
            // Document types are found through their component links, so only visible is expected.
            // Assert.Single fails on zero or several rows and returns the one row for the ID
            // check.
            Assert.Equal(visible, Assert.Single(types.GetByForeignKey(0, component)).DocumentTypeID);

            int study1 = ++_next, study2 = ++_next, study3 = ++_next;
            // Three study links share resource 4. The filter saved next holds only study1 and
            // study3, so the filtered lookup must drop study2.
            foreach (int study in new[] { study1, study2, study3 })
                new CSRepositoryResourceStudy().Save(0, null, new CERepositoryResourceStudy { StudyID = study, ResourceID = 4 }, "");
            string filter = Unique("f");
            new CSEditorTempUserFilterValue().SaveAllByFilterEntityType(0, null, filter, 0, new CEEditorTempUserFilterValues
            {
                new CEEditorTempUserFilterValue { FilterID = filter, UserID = 0, EntityTypeID = 1, ItemID = study1 },
                new CEEditorTempUserFilterValue { FilterID = filter, UserID = 0, EntityTypeID = 1, ItemID = study3 }
            }, true, false, null);
            // The study IDs are sorted before comparing, so the assert does not depend on the
            // order the rows come back in.
            int[] listed = new CSRepositoryResourceStudy().GetByForeignKey(0, 4, 0, filter).Select(x => x.StudyID).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { study1, study3 }, listed);
        }

        [Fact]
        public void KeyFiltersSelectTheRightRows()
        {
            int a = ++_next, b = ++_next;
            // Two fields of one fresh category, each with a different flag set: field 1 has
            // IsVisbleUserField and field 2 has IsDefaultUserField.
            new CSRepositoryCategoryField().Save(0, null, new CERepositoryCategoryField { CategoryID = a, FieldID = 1, IsVisbleUserField = true }, "");
            new CSRepositoryCategoryField().Save(0, null, new CERepositoryCategoryField { CategoryID = a, FieldID = 2, IsDefaultUserField = true }, "");
            // With 1 in the fourth place and -1 in the fifth, only field 1 is expected; with the
            // places swapped, only field 2. So the fourth argument picks on IsVisbleUserField and
            // the fifth on IsDefaultUserField.
            Assert.Equal(1, Assert.Single(new CSRepositoryCategoryField().GetByForeignKey(0, a, 0, 1, -1)).FieldID);
            Assert.Equal(2, Assert.Single(new CSRepositoryCategoryField().GetByForeignKey(0, a, 0, -1, 1)).FieldID);

            new CSRepositoryDocumentTypeComponent().Save(0, null, new CERepositoryDocumentTypeComponent { DocumentTypeID = a, ComponentID = b }, "");
            // With 0 in the first key place and the fresh b in the second, the lookup by component
            // alone must find exactly the one link just saved.
            Assert.Single(new CSRepositoryDocumentTypeComponent().GetByForeignKey(0, 0, b));
            int field = new CSRepositoryField().Save(0, null, new CERepositoryField { EditorDataTypeID = a }, "").FieldID;
            Assert.Equal(field, Assert.Single(new CSRepositoryField().GetByForeignKey(0, a)).FieldID);

            // Each link service below follows the same pattern: save one row under a fresh key,
            // then expect exactly that row when looking up by that key with 0 in the other places.
            new CSRepositoryResourcePlatform().Save(0, null, new CERepositoryResourcePlatform { ResourceID = a, PlatformID = b }, "");
            Assert.Single(new CSRepositoryResourcePlatform().GetByForeignKey(0, 0, b));
            new CSRepositoryResourceStatement().Save(0, null, new CERepositoryResourceStatement { ResourceID = a, StatementID = b }, "");
            Assert.Single(new CSRepositoryResourceStatement().GetByForeignKey(0, 0, b));
            new CSRepositoryResourceUserFavorite().Save(0, null, new CERepositoryResourceUserFavorite { ResourceID = a, UserID = b }, "");
            Assert.Single(new CSRepositoryResourceUserFavorite().GetByForeignKey(0, 0, b));
            int view = new CSRepositoryUserView().Save(0, null, new CERepositoryUserView { UserID = b }, "").ViewID;
            // User views are looked up by UserID b, and the returned ViewID keys the view field
            // saved next.
            Assert.Equal(view, Assert.Single(new CSRepositoryUserView().GetByForeignKey(0, b)).ViewID);
            new CSRepositoryUserViewField().Save(0, null, new CERepositoryUserViewField { ViewID = view, FieldID = a }, "");
            Assert.Single(new CSRepositoryUserViewField().GetByForeignKey(0, 0, a));
        }
    }
}
