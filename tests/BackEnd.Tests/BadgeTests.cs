using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class BadgeTests : DbTest
    {
        private readonly int _auth;

        public BadgeTests()
        {
            CEUser user = new CSUser().Save(0, null, new CEUser { Username = Unique("auth") }, "test");
            _auth = user.UserID;
        }

        private static CEArchive[] Archives(string type, int key)
        {
            return new CSArchive().GetAll(0).Where(a => a.EntityType == type && a.EntityKey == key.ToString()).ToArray();
        }

        [Fact]
        public void SaveNewAndExistingThenGetByKeyWritesStampedArchives()
        {
            CSBadge svc = new CSBadge();
            CEBadge badge = svc.Save(_auth, null, new CEBadge { Name = Unique("gold"), IsClaimGroup = true }, "created");
            Assert.NotEqual(0, badge.BadgeID);
            Assert.NotEqual(0, badge.TransactionID);

            badge.Name = "renamed " + badge.Name;
            svc.Save(_auth, null, badge, "renamed");

            CEBadge loaded = svc.GetByPrimaryKey(_auth, badge.BadgeID);
            Assert.Equal(badge.Name, loaded.Name);
            Assert.True(loaded.IsClaimGroup);
            Assert.Equal(0, svc.GetByPrimaryKey(_auth, -5).BadgeID);

            CEArchive[] archives = Archives("CEBadge", badge.BadgeID);
            Assert.Equal(new[] { "created", "renamed" }, archives.Select(a => a.Comment).ToArray());
            Assert.All(archives, a => Assert.Equal(_auth, a.UpdateBy));
            Assert.All(archives, a => Assert.StartsWith("auth", a.Username));
            Assert.Contains("renamed", archives[1].EntityJSON);
        }

        [Fact]
        public void ForeignKeyAllSearchAndTopSelectTheRightRows()
        {
            CSBadge svc = new CSBadge();
            string tag = Unique("tag");
            CEBadge a = svc.Save(_auth, null, new CEBadge { Name = tag + " alpha", IsClaimGroup = true }, "");
            CEBadge b = svc.Save(_auth, null, new CEBadge { Name = tag + " beta", IsClaimGroup = false }, "");
            CEBadge c = svc.Save(_auth, null, new CEBadge { Name = tag + " gamma", IsClaimGroup = true }, "");

            CEBadges groups = svc.GetByForeignKey(_auth, 1);
            Assert.Contains(groups, x => x.BadgeID == a.BadgeID);
            Assert.DoesNotContain(groups, x => x.BadgeID == b.BadgeID);
            Assert.Contains(svc.GetByForeignKey(_auth, 0), x => x.BadgeID == b.BadgeID);
            Assert.True(svc.GetByForeignKey(_auth, -1).Count >= 3);

            CEBadges sorted = svc.GetSearchByForeignKey(_auth, 1, tag.ToUpper(), 0, 0, enColBadge.Name, false);
            Assert.Equal(new[] { c.BadgeID, a.BadgeID }, sorted.Select(x => x.BadgeID).ToArray());
            CEBadges page2 = svc.GetSearchByForeignKey(_auth, -1, tag, 2, 2, enColBadge.Name, true);
            Assert.Equal(new[] { c.BadgeID }, page2.Select(x => x.BadgeID).ToArray());

            Assert.Contains(svc.GetAll(_auth), x => x.BadgeID == b.BadgeID);
            Assert.Equal(3, svc.GetSearch(_auth, tag, 0, 0).Count);
            Assert.Equal(new[] { a.BadgeID, b.BadgeID }, svc.GetSearchTop(_auth, tag, 2).Select(x => x.BadgeID).ToArray());
            Assert.Empty(svc.GetSearch(_auth, Unique("none"), 0, 0));
        }

        [Fact]
        public void DeleteOneAndManyRemovesRowsAndArchivesEach()
        {
            CSBadge svc = new CSBadge();
            string tag = Unique("del");
            CEBadge one = svc.Save(_auth, null, new CEBadge { Name = tag }, "");
            CEBadges many = new CEBadges
            {
                svc.Save(_auth, null, new CEBadge { Name = tag }, ""),
                svc.Save(_auth, null, new CEBadge { Name = tag }, "")
            };

            svc.Delete(_auth, null, one);
            svc.Delete(_auth, null, many);

            Assert.Empty(svc.GetSearch(_auth, tag, 0, 0));
            foreach (CEBadge b in many.Append(one))
                Assert.Equal("Deleted", Archives("CEBadge", b.BadgeID).Last().Comment);
        }
    }
}
