/*
 * Database tests for the badge service: a generic CRUD round trip, archive entries stamped with
 * the acting user, and the claim-group filter combined with search, sort and paging.
 */
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class BadgeTests : DbTest
    {
        [Fact]
        public void RecordsOfBadgesSaveLoadSearchAndDeleteWithArchivesStampedByTheUser()
        {
            // Crud.Check gets a factory that builds a badge from a name string.
            Crud.Check(new CSBadge(), s => new CEBadge { Name = s });
            CEUser user = new CSUser().Save(0, null, new CEUser { Username = Unique("auth") }, "test");
            string name = Unique("gold");
            // The first Save argument is the acting user id and the last is the comment; the
            // archive entry records both, along with the user's name.
            new CSBadge().Save(user.UserID, null, new CEBadge { Name = name }, "created");
            CEArchive archive = new CSArchive().GetAll(0).Single(a => a.EntityType == "CEBadge" && a.EntityJSON.Contains(name));
            Assert.Equal(new object[] { user.UserID, user.Username, "created" }, new object[] { archive.UpdateBy, archive.Username, archive.Comment });
        }

        [Fact]
        public void ClaimGroupFilterSortAndPagingSelectTheRightRows()
        {
            CSBadge svc = new CSBadge();
            string tag = Unique("tag");
            CEBadge a = svc.Save(0, null, new CEBadge { Name = tag + " alpha", IsClaimGroup = true }, "");
            CEBadge b = svc.Save(0, null, new CEBadge { Name = tag + " beta", IsClaimGroup = false }, "");
            CEBadge c = svc.Save(0, null, new CEBadge { Name = tag + " gamma", IsClaimGroup = true }, "");
            // Keeps only this test's badges, in the order the service returned them, because the
            // queries also return other rows.
            int[] Ids(CEBadges list) { return list.Where(x => x.Name != null && x.Name.StartsWith(tag)).Select(x => x.BadgeID).ToArray(); }

            // Claim-group flag 1 selects claim groups, 0 the others and -1 both.
            Assert.Equal(new[] { a.BadgeID, c.BadgeID }, Ids(svc.GetByForeignKey(0, 1)));
            Assert.Equal(new[] { b.BadgeID }, Ids(svc.GetByForeignKey(0, 0)));
            Assert.Equal(new[] { a.BadgeID, b.BadgeID, c.BadgeID }, Ids(svc.GetByForeignKey(0, -1)));
            // The upper-cased tag still matches, so the search ignores case; descending by name
            // puts gamma before alpha.
            Assert.Equal(new[] { c.BadgeID, a.BadgeID }, Ids(svc.GetSearchByForeignKey(0, 1, tag.ToUpper(), 0, 0, enColBadge.Name, false)));
            // Ascending with 2 per page, page 2 holds only the third badge, gamma.
            Assert.Equal(new[] { c.BadgeID }, Ids(svc.GetSearchByForeignKey(0, -1, tag, 2, 2, enColBadge.Name, true)));
        }
    }
}
