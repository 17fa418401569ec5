/*
 * Tests shared service plumbing. Caller-supplied SQL is run through an IServiceAction and its rows
 * are mapped to entities, both inside and outside a CConnectionTx transaction. CSDynamicSQL runs
 * raw SQL and parameterised SQL with paging, sorting and a total count.
 */
using System.Collections.Generic;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Custom;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Xunit;

namespace BackEnd.Tests
{
    public class FrameworkTests : DbTest
    {
        /// <summary>
        /// A minimal IServiceAction that carries the SQL text and its named parameters.
        /// </summary>
        private class SqlAction : IServiceAction
        {
            public string SQL { get; set; }
            public IDictionary<string, object> Parameters { get; set; }
        }

        [Fact]
        public void ServiceActionsRunTheCallersSqlAndMapTheRows()
        {
            CSBadge svc = new CSBadge();
            string tag = Unique("act");
            svc.Save(0, null, new CEBadge { Name = tag + "1" }, "");
            svc.Save(0, null, new CEBadge { Name = tag + "2" }, "");
            // The parameter key "tag" binds to @tag, and the trailing "%" makes a prefix match.
            // ORDER BY makes the single-row call return tag + "1".
            SqlAction action = new SqlAction
            {
                SQL = "SELECT * FROM \"Badge\" WHERE \"Name\" LIKE @tag ORDER BY \"Name\"",
                Parameters = new Dictionary<string, object> { { "tag", tag + "%" } }
            };

            Assert.Equal(tag + "1", svc.PerformActionSingle(0, null, action).Name);
            Assert.Equal(2, svc.PerformActionMultiple(0, null, action).Count);
            Assert.Equal(tag + "1", ((CEBadge)svc.PerformActionSingleCustom(0, null, action)).Name);
            // The third badge is saved inside tx, and a query on the same tx sees three rows.
            // After the rollback, a query without a transaction sees only the two committed
            // badges.
            CConnectionTx tx = CConnectionTx.GetConnectionTx(null);
            svc.Save(0, null, new CEBadge { Name = tag + "3" }, "", tx);
            Assert.Equal(3, svc.PerformActionMultipleCustom(0, null, action, tx).Count);
            tx.Rollback();
            tx.Close();
            Assert.Equal(new[] { tag + "1", tag + "2" }, svc.PerformActionMultipleCustom(0, null, action).Cast<CEBadge>().Select(b => b.Name).ToArray());
        }

        [Fact]
        public void DynamicSqlPagesSortsBindsParametersAndCounts()
        {
            string tag = Unique("dyn");
            foreach (string n in new[] { "b", "a", "c" }) new CSBadge().Save(0, null, new CEBadge { Name = tag + n }, "");
            CSDynamicSQL svc = new CSDynamicSQL();

            // The tag is concatenated into the SQL text. The callback receives the reader and must
            // call Read itself before it reads the count column.
            int count = svc.ExecuteSQL(0, "SELECT count(*) AS n FROM \"Badge\" WHERE \"Name\" LIKE '" + tag + "%'", r => { r.Read(); return r.GetInt32("n"); });
            Assert.Equal(3, count);

            int total = 0;
            // tag is bound to @Search, and the callback collects names from the reader. The
            // returned page holds the first two matches in descending order (c, b), while total
            // receives the full match count of 3 through ref.
            List<string> page = svc.ExecuteParamSQL(0, "SELECT \"Name\" FROM \"Badge\" WHERE \"Name\" LIKE @Search || '%'", tag, null, 1, false, 2, 1, ref total,
                r => { List<string> names = new List<string>(); while (r.Read()) names.Add(r.GetString("Name")); return names; });
            Assert.Equal(3, total);
            Assert.Equal(new[] { tag + "c", tag + "b" }, page);
        }
    }
}
