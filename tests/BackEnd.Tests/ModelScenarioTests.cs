/*
 * Checks the model-scenario services against the database: plain CRUD, temp scenarios keyed by
 * model, tag and user, foreign-key filters, reference scenarios filtered through the scenario they
 * refer to, deep saves of property details, the current and default flags, content SaveAll, and
 * user lookup by lock state and role. Each test works under a model id or username from Unique, so
 * its filters see only its own rows. Scenario and NewUser create the parent rows that the other
 * records point at.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class ModelScenarioTests : DbTest
    {

        /// <summary>
        /// Saves a user with a unique username and returns its assigned UserID.
        /// </summary>
        private static int NewUser() { return new CSUser().Save(0, null, new CEUser { Username = Unique("mu") }, "").UserID; }

        /// <summary>
        /// Saves a scenario for the given model and user and returns the saved entity with its
        /// ScenarioID. shareType, versionNo and isLocked default to 0, 0 and false.
        /// </summary>
        private static CEModelScenario Scenario(string model, int user, short shareType = 0, int versionNo = 0, bool isLocked = false)
        {
            return new CSModelScenario().Save(0, null, new CEModelScenario { ModelID = model, UserID = user, ShareTypeID = shareType, VersionNo = versionNo, IsLocked = isLocked }, "");
        }

        /// <summary>
        /// Where a lambda needs a new scenario id on each call, it uses ++_next directly.
        /// </summary>
        [Fact]
        public void RecordsOfModelServicesSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSModelContentType(), s => new CEModelContentType { Name = s });
            Crud.Check(new CSModelEntityType(), s => new CEModelEntityType { Name = s });
            Crud.Check(new CSModelProperty(), s => new CEModelProperty { ModelID = s });
            Crud.Check(new CSModelScenario(), s => new CEModelScenario { ModelID = s });
            Crud.Check(new CSModelReferenceScenario(), s => new CEModelReferenceScenario { ScenarioID = ++_next, Name = s });
            Crud.Check(new CSModelScenarioContent(), s => new CEModelScenarioContent { Name = s });
            Crud.Check(new CSModelScenarioPropertyDetail(), s => new CEModelScenarioPropertyDetail { ScenarioID = ++_next, ModelPropertyID = 1, Value = s });
        }

        [Fact]
        public void TempScenarioRecordsSaveLoadFilterSearchAndDelete()
        {
            // A temp row is addressed by model, tag and user, as in GetByPrimaryKey(0, model, "a",
            // 1).
            CSModelScenarioTemp svc = new CSModelScenarioTemp();
            string model = Unique("tmp");
            CEModelScenarioTemp a = svc.Save(0, null, new CEModelScenarioTemp { ModelID = model, Tag = "a", UserID = 1, ScenarioID = 10 }, "");
            CEModelScenarioTemp b = svc.Save(0, null, new CEModelScenarioTemp { ModelID = model, Tag = "b", UserID = 2, ScenarioID = 20 }, "");
            a.ScenarioID = 11;
            // Saving a again updates the same row in place, so the lookup reads ScenarioID 11
            // instead of 10.
            svc.Save(0, null, a, "");

            Assert.Equal(11, svc.GetByPrimaryKey(0, model, "a", 1).ScenarioID);
            // GetByForeignKey takes user, scenario and model: user 2 picks b and scenario 11 picks
            // a. GetSearch finds both rows for the model, and GetSearchTop with 1 returns one.
            Assert.Equal(new[] { "a", "b" }, svc.GetByForeignKey(0, 0, 0, model).Select(x => x.Tag).ToArray());
            Assert.Equal(new[] { "b" }, svc.GetByForeignKey(0, 2, 0, model).Select(x => x.Tag).ToArray());
            Assert.Equal(new[] { "a" }, svc.GetByForeignKey(0, 0, 11, model).Select(x => x.Tag).ToArray());
            Assert.Contains(svc.GetAll(0), x => x.ModelID == model);
            Assert.Equal(2, svc.GetSearch(0, model, 0, 0).Count);
            Assert.Single(svc.GetSearchTop(0, model, 1));

            // Deletes one row by entity and the other through a list.
            svc.Delete(0, null, a);
            svc.Delete(0, null, new CEModelScenarioTemps { b });
            Assert.Empty(svc.GetSearch(0, model, 0, 0));
            // Five equals the number of writes made on this model's temp rows above: two inserts,
            // one update and two deletes.
            Assert.Equal(5, new CSArchive().GetAll(0).Count(x => x.EntityType == "CEModelScenarioTemp" && x.EntityJSON.Contains(model)));
        }

        [Fact]
        public void ForeignKeyFiltersOfScenarioTablesSelectTheRightRows()
        {
            string model = Unique("fk");
            // s1 is for user 7 with share type 2; s2 is for user 8 with share type 3 and is then
            // saved again as the default.
            CEModelScenario s1 = Scenario(model, 7, 2), s2 = Scenario(model, 8, 3);
            s2.IsDefault = true;
            new CSModelScenario().Save(0, null, s2, "");
            CSModelScenario scenarios = new CSModelScenario();
            // The arguments are share type, user, the default flag (-1 for no filter) and model.
            Assert.Equal(new[] { s1.ScenarioID, s2.ScenarioID }, scenarios.GetByForeignKey(0, 0, 0, -1, model).Select(x => x.ScenarioID).ToArray());
            Assert.Equal(s1.ScenarioID, scenarios.GetByForeignKey(0, 2, 0, -1, model).Single().ScenarioID);
            Assert.Equal(s2.ScenarioID, scenarios.GetByForeignKey(0, 0, 8, -1, model).Single().ScenarioID);
            Assert.Equal(s2.ScenarioID, scenarios.GetByForeignKey(0, 0, 0, 1, model).Single().ScenarioID);

            CSModelProperty properties = new CSModelProperty();
            int p = properties.Save(0, null, new CEModelProperty { ModelID = model }, "").ModelPropertyID;
            Assert.Equal(p, properties.GetByForeignKey(0, model).Single().ModelPropertyID);

            // The content filter takes content type, scenario, name, user and model. Each call
            // below matches only one of the two rows.
            CSModelScenarioContent contents = new CSModelScenarioContent();
            contents.Save(0, null, new CEModelScenarioContent { ScenarioID = s1.ScenarioID, ModelContentTypeID = 1, Name = "x", UserID = 7, ModelID = model }, "");
            contents.Save(0, null, new CEModelScenarioContent { ScenarioID = s2.ScenarioID, ModelContentTypeID = 2, Name = "y", UserID = 8, ModelID = model }, "");
            Assert.Equal("x", contents.GetByForeignKey(0, 1, 0, null, 0, model).Single().Name);
            Assert.Equal("y", contents.GetByForeignKey(0, 0, s2.ScenarioID, null, 0, null).Single().Name);
            Assert.Equal("y", contents.GetByForeignKey(0, 0, 0, "y", 8, model).Single().Name);

            // The detail filter takes scenario, property, model, user and reference name. Only the
            // first detail has reference name "r".
            CSModelScenarioPropertyDetail details = new CSModelScenarioPropertyDetail();
            details.Save(0, null, new CEModelScenarioPropertyDetail { ScenarioID = s1.ScenarioID, ModelPropertyID = p, ReferenceIndex = 0, Value = "1", ModelID = model, UserID = 7, ReferenceName = "r" }, "");
            details.Save(0, null, new CEModelScenarioPropertyDetail { ScenarioID = s1.ScenarioID, ModelPropertyID = p + 1, ReferenceIndex = 0, Value = "2", ModelID = model, UserID = 7 }, "");
            Assert.Equal(2, details.GetByForeignKey(0, s1.ScenarioID, 0, null, 0, null).Count);
            Assert.Equal("2", details.GetByForeignKey(0, 0, p + 1, model, 7, null).Single().Value);
            Assert.Equal("1", details.GetByForeignKey(0, 0, 0, model, 0, "r").Single().Value);
        }

        [Fact]
        public void ReferenceScenarioFiltersGoThroughTheReferredScenario()
        {
            // mine refers to the owner's scenario (share 2, version 1) and theirs to the other
            // user's (share 3, version 2). Both reference rows belong to owner; only theirs has
            // tag "t".
            string model = Unique("ref");
            int owner = NewUser(), other = NewUser();
            CEModelScenario mine = Scenario(model, owner, 2, 1), theirs = Scenario(model, other, 3, 2);
            CSModelReferenceScenario svc = new CSModelReferenceScenario();
            svc.Save(0, null, new CEModelReferenceScenario { ScenarioID = mine.ScenarioID, ModelID = model, UserID = owner, ShareTypeID = 2, Name = "mine" }, "");
            svc.Save(0, null, new CEModelReferenceScenario { ScenarioID = theirs.ScenarioID, ModelID = model, UserID = owner, Tag = "t", Name = "theirs" }, "");

            // Joins the names of the matching reference rows. The arguments are the acting user,
            // tag, isUser, user filter, share filter and version filter.
            string Names(int auth, string tag, int isUser, int filterUser, int filterShare, int invalidVersion)
            {
                return string.Join(",", svc.GetByForeignKey(auth, 0, 0, model, -1, -1, tag, isUser, filterUser, filterShare, null, invalidVersion).Select(x => x.Name));
            }
            // A null tag selects only the untagged row, and "t" selects only the tagged one.
            Assert.Equal("mine", Names(0, null, -1, 0, 0, 0));
            Assert.Equal("theirs", Names(0, "t", -1, 0, 0, 0));
            // With the owner acting, isUser 1 keeps rows whose scenario is the owner's and 0 keeps
            // the other user's.
            Assert.Equal("mine", Names(owner, null, 1, 0, 0, 0));
            Assert.Equal("", Names(owner, "t", 1, 0, 0, 0));
            Assert.Equal("theirs", Names(owner, "t", 0, 0, 0, 0));
            // The user filter matches theirs through its referred scenario's user, even though the
            // reference row's own user is the owner.
            Assert.Equal("theirs", Names(0, "t", -1, other, 0, 0));
            Assert.Equal("", Names(0, null, -1, other, 0, 0));
            // The share filter is checked against the referred scenario: theirs has share 3, so 3
            // keeps it and 2 drops it.
            Assert.Equal("theirs", Names(0, "t", -1, 0, 3, 0));
            Assert.Equal("", Names(0, "t", -1, 0, 2, 0));
            // theirs' scenario has VersionNo 2: passing 2 drops it and passing 1 keeps it.
            Assert.Equal("", Names(0, "t", -1, 0, 0, 2));
            Assert.Equal("theirs", Names(0, "t", -1, 0, 0, 1));
            // Filters by user owner, share 2 and the name "mine".
            Assert.Equal("mine", svc.GetByForeignKey(0, owner, 2, model, -1, -1, null, -1, 0, 0, "mine", 0).Single().Name);
        }

        [Fact]
        public void DeepLoadCarriesDetailsAndDeepSaveWritesOnlyChangedOrNewValues()
        {
            CSModelScenario svc = new CSModelScenario();
            // DeepSaveReferences together with the final true writes the three property details
            // with the scenario.
            CEModelScenario scenario = svc.Save(0, null, new CEModelScenario
            {
                ModelID = Unique("deep"),
                DeepSaveReferences = true,
                ModelScenarioPropertyDetails = new[]
                {
                    new CEModelScenarioPropertyDetail { ModelPropertyID = 1, ReferenceIndex = 0, Value = "5" },
                    new CEModelScenarioPropertyDetail { ModelPropertyID = 2, ReferenceIndex = 0, Value = "a" },
                    new CEModelScenarioPropertyDetail { ModelPropertyID = 4, ReferenceIndex = 0, Value = "x" }
                }
            }, "", null, true);

            CEModelScenario loaded = svc.GetByPrimaryKey(0, scenario.ScenarioID, true);
            Assert.Equal(new[] { "5", "a", "x" }, loaded.ModelScenarioPropertyDetails.OrderBy(d => d.ModelPropertyID).Select(d => d.Value).ToArray());
            int unchangedTx = loaded.ModelScenarioPropertyDetails.Single(d => d.ModelPropertyID == 1).TransactionID;

            // The second deep save keeps property 1 unchanged, changes 2 to "b", adds 3 and leaves
            // out 4. The reload shows three values, so 4 was removed.
            loaded.DeepSaveReferences = true;
            loaded.ModelScenarioPropertyDetails = new[]
            {
                new CEModelScenarioPropertyDetail { ModelPropertyID = 1, ReferenceIndex = 0, Value = "5" },
                new CEModelScenarioPropertyDetail { ModelPropertyID = 2, ReferenceIndex = 0, Value = "b" },
                new CEModelScenarioPropertyDetail { ModelPropertyID = 3, ReferenceIndex = 1, Value = "new" }
            };
            CEModelScenario saved = svc.Save(0, null, loaded, "", null, true);
            // Every detail returned by Save has IsModified cleared.
            Assert.All(saved.ModelScenarioPropertyDetails, d => Assert.False(d.IsModified));

            CEModelScenarioPropertyDetail[] again = svc.GetByPrimaryKey(0, scenario.ScenarioID, true).ModelScenarioPropertyDetails.OrderBy(d => d.ModelPropertyID).ToArray();
            Assert.Equal(new[] { "5", "b", "new" }, again.Select(d => d.Value).ToArray());
            // The unchanged detail keeps its first TransactionID, while the changed and new ones
            // carry the TransactionID of this save.
            Assert.Equal(unchangedTx, again[0].TransactionID);
            Assert.Equal(saved.TransactionID, again[1].TransactionID);
            Assert.Equal(saved.TransactionID, again[2].TransactionID);
            // A shallow get leaves the detail list null.
            Assert.Null(svc.GetByPrimaryKey(0, scenario.ScenarioID, false).ModelScenarioPropertyDetails);
        }

        [Fact]
        public void ReferenceScenarioSaveKeepsOneCurrentPerUserModelAndTagAndOneDefaultPerModelAndTag()
        {
            CSModelReferenceScenario svc = new CSModelReferenceScenario();
            string model = Unique("cur");
            int u1 = NewUser(), u2 = NewUser();
            // Sets each flag together with its Set...Flag companion, so only true values are asked
            // to be applied.
            CEModelReferenceScenario Save(int user, string tag, bool current, bool isDefault)
            {
                return svc.Save(0, null, new CEModelReferenceScenario
                {
                    ScenarioID = ++_next, UserID = user, ModelID = model, Tag = tag,
                    IsCurrent = current, SetIsCurrentFlag = current, IsDefault = isDefault, SetIsDefaultFlag = isDefault
                }, "");
            }
            // Trace: a, b and c share tag "t"; d and e have no tag. b clears a's current flag
            // (same user, model and tag), c keeps its own (other user), and e clears d's. c's
            // default clears a's (same model and tag), while d keeps its default because its tag
            // differs.
            CEModelReferenceScenario a = Save(u1, "t", true, true), b = Save(u1, "t", true, false), c = Save(u2, "t", true, true);
            CEModelReferenceScenario d = Save(u1, null, true, true), e = Save(u1, null, true, false);

            CEModelReferenceScenario Load(CEModelReferenceScenario x) { return svc.GetByPrimaryKey(0, x.ScenarioID); }
            Assert.Equal(new[] { false, true, true, false, true }, new[] { a, b, c, d, e }.Select(x => Load(x).IsCurrent).ToArray());
            Assert.Equal(new[] { false, false, true, true, false }, new[] { a, b, c, d, e }.Select(x => Load(x).IsDefault).ToArray());
        }

        [Fact]
        public void ContentSaveAllPrunesOnDeepSaveAndTempSaveAllSavesTheList()
        {
            CSModelScenarioContent svc = new CSModelScenarioContent();
            int scenario = Scenario(Unique("cnt"), 1).ScenarioID;
            // A deep SaveAll given the scenario id stamps it on every saved content.
            CEModelScenarioContents first = svc.SaveAll(0, null, new CEModelScenarioContents { new CEModelScenarioContent { Name = "one" }, new CEModelScenarioContent { Name = "two" } }, scenario, "", null, true);
            Assert.All(first, c => Assert.Equal(scenario, c.ScenarioID));

            first[0].Name = "uno";
            // The second deep SaveAll leaves exactly uno and three, so "two", missing from the
            // list, is pruned.
            svc.SaveAll(0, null, new CEModelScenarioContents { first[0], new CEModelScenarioContent { Name = "three" } }, scenario, "", null, true);
            Assert.Equal(new[] { "uno", "three" }, svc.GetByForeignKey(0, 0, scenario, null, 0, null).Select(c => c.Name).ToArray());
            // A non-deep SaveAll adds "four" without pruning, giving three rows.
            svc.SaveAll(0, null, new CEModelScenarioContents { new CEModelScenarioContent { ScenarioID = scenario, Name = "four" } }, scenario, "", null, false);
            Assert.Equal(3, svc.GetByForeignKey(0, 0, scenario, null, 0, null).Count);

            string model = Unique("tmp");
            // The temp SaveAll takes no scenario argument and saves both rows of the list.
            new CSModelScenarioTemp().SaveAll(0, null, new CEModelScenarioTemps
            {
                new CEModelScenarioTemp { ModelID = model, Tag = "x", UserID = 1, ScenarioID = 5 },
                new CEModelScenarioTemp { ModelID = model, Tag = "y", UserID = 1, ScenarioID = 6 }
            }, "");
            Assert.Equal(new int?[] { 5, 6 }, new CSModelScenarioTemp().GetByForeignKey(0, 1, 0, model).Select(t => t.ScenarioID).ToArray());
        }

        [Fact]
        public void ModelScenarioUsersAreSelectedByLockStateAndRole()
        {
            string model = Unique("users");
            int locked = NewUser(), open = NewUser(), elsewhere = NewUser();
            // Only the locked user holds role 41.
            new CSUserRole().Save(0, null, new CEUserRole { UserID = locked, RoleID = 41 }, "");
            Scenario(model, locked, isLocked: true);
            Scenario(model, open);
            Scenario(Unique("other"), elsewhere);

            // isLocked -1 applies no lock filter, 1 keeps users with a locked scenario and 0 keeps
            // users with an unlocked one. elsewhere never matches because its scenario belongs to
            // another model.
            int[] Users(int isLocked, int role) { return new CSUser().GetModelScenarioUsers(0, model, isLocked, role).Select(u => u.UserID).ToArray(); }
            Assert.Equal(new[] { locked, open }, Users(-1, 0));
            Assert.Equal(new[] { locked }, Users(1, 0));
            Assert.Equal(new[] { open }, Users(0, 0));
            Assert.Equal(new[] { locked }, Users(-1, 41));
            // The only user with role 41 is locked, so asking for unlocked users with that role
            // yields none.
            Assert.Empty(Users(0, 41));
        }
    }
}
