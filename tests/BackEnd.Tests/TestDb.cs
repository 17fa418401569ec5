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

        /// <summary>A value no other test uses.</summary>
        protected static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }
    }
}
