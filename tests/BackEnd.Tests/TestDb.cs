using System;
using System.IO;
using Npgsql;
using Welravia.Web.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>A database of the test run's own, made from db/schema.sql and dropped when the run ends.</summary>
    public static class TestDb
    {
        private static readonly object Gate = new object();
        private static bool _ready;

        public static void Ensure()
        {
            lock (Gate)
            {
                if (_ready) return;
                string baseCs = CConnectionTx.ConnectionString;
                string name = "backend_test_" + Environment.ProcessId;
                Execute(baseCs, "DROP DATABASE IF EXISTS " + name + " WITH (FORCE)");
                Execute(baseCs, "CREATE DATABASE " + name);
                string cs = new NpgsqlConnectionStringBuilder(baseCs) { Database = name }.ConnectionString;
                Execute(cs, File.ReadAllText(SchemaPath()));
                // Numbered keys start far above the fixed and counted values that tests give their links.
                Execute(cs, "DO $$ DECLARE c record; BEGIN FOR c IN SELECT table_name, column_name, CASE data_type WHEN 'smallint' THEN 30000 ELSE 100000000 END AS start FROM information_schema.columns WHERE is_identity = 'YES' AND table_schema = 'public' LOOP "
                    + "EXECUTE format('ALTER TABLE %I ALTER COLUMN %I RESTART WITH %s', c.table_name, c.column_name, c.start); END LOOP; END $$");
                CConnectionTx.ConnectionString = cs;
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    NpgsqlConnection.ClearAllPools();
                    Execute(baseCs, "DROP DATABASE IF EXISTS " + name + " WITH (FORCE)");
                };
                _ready = true;
            }
        }

        private static void Execute(string cs, string sql)
        {
            using (NpgsqlConnection cnn = new NpgsqlConnection(cs))
            {
                cnn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cnn)) cmd.ExecuteNonQuery();
            }
        }

        private static string SchemaPath()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "db", "schema.sql");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("db/schema.sql");
        }
    }

    /// <summary>Base of the test classes: the database is ready before each test.</summary>
    public abstract class DbTest
    {
        protected DbTest() { TestDb.Ensure(); }

        /// <summary>Counted key values that no other test uses, below the numbered keys.</summary>
        protected static int _next = 1000000;

        protected static int Next() { return ++_next; }

        /// <summary>A value no other test uses.</summary>
        protected static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }
    }
}
