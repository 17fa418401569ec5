/*
 * Runs the content, content-state and content-type services against a database. It first does the
 * generic record round trip through Crud.Check, then checks which content rows the foreign-key
 * lookup returns for each single filter.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class ContentTests : DbTest
    {

        [Fact]
        public void RecordsOfContentsStatesAndTypesSaveLoadSearchAndDelete()
        {
            // Crud.Check saves four times and deletes three rows, so each service here is expected
            // to leave seven archive rows that carry the test's tag.
            Crud.Check(new CSContent(), s => new CEContent { ContentTypeID = 1, EditorGroupID = 2, Name = s });
            Crud.Check(new CSContentState(), s => new CEContentState { Name = s });
            Crud.Check(new CSContentType(), s => new CEContentType { Name = s });
        }

        [Fact]
        public void ContentFiltersByTypeGroupParentAndStatement()
        {
            CSContent svc = new CSContent();
            int type = ++_next, group = ++_next, statement = ++_next;
            int parent = svc.Save(0, null, new CEContent { ContentTypeID = type, EditorGroupID = group, Name = "parent" }, "").ContentID;
            svc.Save(0, null, new CEContent { ContentTypeID = type, EditorGroupID = group, ParentContentID = parent, StatementID = statement, Name = "child" }, "");
            // The "other" row has no type and no statement, so only the group filter and the
            // parent filter can reach it.
            svc.Save(0, null, new CEContent { EditorGroupID = group, ParentContentID = parent, Name = "other" }, "");
            string Names(int t, int g, int p, int s)
            {
                return string.Join(",", svc.GetByForeignKey(0, t, g, p, s).Select(x => x.Name));
            }

            // Each call sets one filter, and a zero argument leaves that filter off.
            Assert.Equal("parent,child", Names(type, 0, 0, 0));
            Assert.Equal("parent,child,other", Names(0, group, 0, 0));
            Assert.Equal("child,other", Names(0, group, parent, 0));
            Assert.Equal("child", Names(0, 0, 0, statement));
        }
    }
}
