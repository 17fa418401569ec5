// Replaces part of the maker's Welravia framework (Welravia.Library.Entities): the entity base,
// settings, validation result, service actions and the data reader wrapper that the back end calls.
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Welravia.Library.Entities
{
    /// <summary>An entity that the services archive on save and delete.</summary>
    public interface IArchiveable
    {
        int TransactionID { get; set; }
        bool ShouldArchive();
    }

    /// <summary>Base of every entity: the database transaction id of its last write.</summary>
    public class CEntityBase : IArchiveable
    {
        public int TransactionID { get; set; }
        public virtual bool ShouldArchive() { return true; }
    }

    /// <summary>Rows of a custom service action, mapped to entities.</summary>
    public class CEntityArrayReturn : List<CEntityBase> { }

    /// <summary>Settings that the caller hands in; LogFolder enables entity logging.</summary>
    public class CAppSettings
    {
        public string LogFolder { get; set; }
    }

    /// <summary>The result of a service's Validate: the services return it empty.</summary>
    public class CValidationResult { }

    /// <summary>A SQL command with its parameters that a caller hands to the data access.</summary>
    public interface IServiceAction
    {
        string SQL { get; }
        IDictionary<string, object> Parameters { get; }
    }

    /// <summary>A null-safe wrapper over a data reader: DBNull reads as the type's default.</summary>
    public class CSafeDataReader
    {
        private readonly DbDataReader _reader;
        public CSafeDataReader(DbDataReader reader) { _reader = reader; }
        public bool Read() { return _reader.Read(); }
        public object GetValue(string name)
        {
            object v = _reader[name];
            return v == DBNull.Value ? null : v;
        }
        public int GetInt32(string name) { object v = GetValue(name); return v == null ? 0 : Convert.ToInt32(v); }
        public string GetString(string name) { object v = GetValue(name); return v == null ? null : Convert.ToString(v); }
    }
}
