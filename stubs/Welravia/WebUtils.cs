// Replaces part of the maker's Welravia framework (Welravia.Web.Utils): the connection transaction,
// the signed-in user (a plain stand-in for the web sign-in), file entities and edit states.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Npgsql;

namespace Welravia.Web.Utils
{
    /// <summary>
    /// A database transaction handle. GetConnectionTx(null) opens a connection and begins a transaction that
    /// the handle owns; GetConnectionTx(existing) joins the same transaction through a savepoint. The innermost
    /// open handle on the current thread is the ambient transaction that reads without a handle run on.
    /// </summary>
    public class CConnectionTx
    {
        /// <summary>The Npgsql connection string: the BACKEND_DB environment variable, else a local default.</summary>
        public static string ConnectionString { get; set; } =
            Environment.GetEnvironmentVariable("BACKEND_DB") ?? "Host=localhost;Username=backend;Password=backend;Database=backend";

        [ThreadStatic] private static List<CConnectionTx> _open;
        private static int _savepoints;

        private readonly CConnectionTx _root;
        private readonly string _savepoint;
        private bool _done, _closed;

        public NpgsqlConnection Connection { get; private set; }
        public NpgsqlTransaction Transaction { get; private set; }

        private CConnectionTx(CConnectionTx parent)
        {
            if (parent == null)
            {
                Connection = new NpgsqlConnection(ConnectionString);
                Connection.Open();
                Transaction = Connection.BeginTransaction();
            }
            else
            {
                _root = parent._root ?? parent;
                Connection = _root.Connection;
                Transaction = _root.Transaction;
                _savepoint = "sp" + Interlocked.Increment(ref _savepoints);
                Transaction.Save(_savepoint);
            }
            (_open ??= new List<CConnectionTx>()).Add(this);
        }

        /// <summary>Whether the transaction behind this handle can still take commands.</summary>
        public bool IsActive { get { CConnectionTx r = _root ?? this; return !r._done && !r._closed && !_closed; } }

        public static CConnectionTx GetConnectionTx(CConnectionTx cnnTx)
        {
            return new CConnectionTx(cnnTx != null && cnnTx.IsActive ? cnnTx : null);
        }

        /// <summary>The innermost open handle of this thread, or null.</summary>
        public static CConnectionTx Current
        {
            get
            {
                if (_open == null) return null;
                for (int i = _open.Count - 1; i >= 0; i--)
                    if (_open[i].IsActive) return _open[i];
                return null;
            }
        }

        public NpgsqlCommand CreateCommand(string sql)
        {
            return new NpgsqlCommand(sql, Connection, Transaction);
        }

        public void Commit()
        {
            if (_done || !IsActive) { _done = true; return; }
            _done = true;
            if (_root == null) Transaction.Commit();
            else Transaction.Release(_savepoint);
        }

        public void Rollback()
        {
            if (_done || !IsActive) { _done = true; return; }
            _done = true;
            if (_root == null) Transaction.Rollback();
            else Transaction.Rollback(_savepoint);
        }

        public void Close()
        {
            if (_closed) return;
            _closed = true;
            _done = true;
            _open?.Remove(this);
            if (_root == null) Connection.Dispose();
        }
    }

    public static class CUtils
    {
        /// <summary>Stand-in for the web sign-in: the current thread's principal name as a user id, else 0.</summary>
        public static int GetUserID()
        {
            string name = Thread.CurrentPrincipal?.Identity?.Name;
            return int.TryParse(name, out int id) ? id : 0;
        }

        public static void CreateDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path)) Directory.CreateDirectory(path);
        }
    }

    /// <summary>An entity that owns uploaded files: where uploads wait and where they are moved to.</summary>
    public interface IFileEntity
    {
        string BaseUploadFolderPath { get; set; }
        string BaseDestinationFolderPath { get; set; }
    }

    /// <summary>The edit state of a child row in a deep save.</summary>
    public enum EntityType
    {
        Unchanged = 0,
        Update = 1,
        Delete = 2
    }
}
