using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Npgsql;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    /// <summary>One condition of a query: SQL with @p where its value goes; a null Sql applies no filter.</summary>
    public class CFilter
    {
        public string Sql;
        public object Value;
    }

    /// <summary>Runs data-access work on the given transaction, the ambient one, or a transaction of its own.</summary>
    public static class CDAExec
    {
        public static T Run<T>(CConnectionTx cnnTx, Func<CConnectionTx, T> work)
        {
            CConnectionTx tx = cnnTx != null && cnnTx.IsActive ? cnnTx : CConnectionTx.Current;
            if (tx != null) return work(tx);
            tx = CConnectionTx.GetConnectionTx(null);
            try
            {
                T result = work(tx);
                tx.Commit();
                return result;
            }
            finally
            {
                tx.Close();
            }
        }

        /// <summary>The SQL of one page: PageSize 0 is every row; PageNum 0 or 1 is the first page.</summary>
        public static string Page(int pageSize, int pageNum)
        {
            return pageSize > 0 ? " LIMIT " + pageSize + " OFFSET " + (Math.Max(pageNum, 1) - 1) * pageSize : "";
        }

        /// <summary>The rows of the command, each a new T: a column goes into the property of its name.</summary>
        public static TList Rows<TList, T>(NpgsqlCommand cmd, PropertyInfo[] properties) where TList : List<T>, new() where T : new()
        {
            TList list = new TList();
            using (cmd)
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                PropertyInfo[] target = Enumerable.Range(0, reader.FieldCount).Select(i => properties.FirstOrDefault(c => c.Name == reader.GetName(i))).ToArray();
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo p = target[i];
                        if (p == null || reader.IsDBNull(i)) continue;
                        p.SetValue(row, Convert.ChangeType(reader.GetValue(i), Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                    list.Add(row);
                }
            }
            return list;
        }

        public static NpgsqlCommand Command(CConnectionTx tx, string sql, IEnumerable<object> values)
        {
            NpgsqlCommand cmd = tx.CreateCommand(sql);
            int i = 0;
            foreach (object v in values) cmd.Parameters.AddWithValue("p" + i++, v ?? DBNull.Value);
            return cmd;
        }
    }

    /// <summary>
    /// The SQL of every table: the table is the entity's name without CE, its columns the entity's public scalar
    /// properties. Each data-access class names its keys and turns its typed filters into CFilter conditions.
    /// </summary>
    public abstract class CDABase<TEntity, TList>
        where TEntity : CEntityBase, new()
        where TList : List<TEntity>, new()
    {
        private static readonly Type[] Scalars = { typeof(int), typeof(long), typeof(short), typeof(bool), typeof(string), typeof(DateTime), typeof(decimal), typeof(double) };
        protected static readonly PropertyInfo[] Columns = typeof(TEntity).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && Scalars.Contains(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType))
            .ToArray();
        protected static readonly string Table = Quote(typeof(TEntity).Name.Substring(2));

        private readonly PropertyInfo _identity;
        private readonly PropertyInfo[] _keys;

        /// <summary>Columns read from a linked row: column name to an SQL expression over the row t. Saves leave them out.</summary>
        protected readonly Dictionary<string, string> Linked = new Dictionary<string, string>();

        /// <param name="identity">the identity column, or null: a value of 0 there lets the database number the row</param>
        /// <param name="keys">the primary key columns</param>
        protected CDABase(string identity, params string[] keys)
        {
            _identity = Columns.FirstOrDefault(c => c.Name == identity);
            _keys = keys.Select(k => Columns.First(c => c.Name == k)).ToArray();
        }

        protected static string Quote(string name) { return "\"" + name + "\""; }

        #region Filters
        private static bool IsSet(object value)
        {
            if (value == null) return false;
            if (value is string s) return s.Length > 0;
            return Convert.ToInt64(value) != 0;
        }

        /// <summary>A key filter: 0 or null is no filter.</summary>
        protected static CFilter Key(string column, object value)
        {
            return Where(Quote(column) + " = @p", value, IsSet(value));
        }

        /// <summary>A flag filter: 1 true, 0 false, -1 no filter.</summary>
        protected static CFilter Flag(string column, int value)
        {
            Type type = Columns.First(c => c.Name == column).PropertyType;
            bool isBool = (Nullable.GetUnderlyingType(type) ?? type) == typeof(bool);
            return Where(Quote(column) + " = @p", isBool ? (object)(value == 1) : value, value != -1);
        }

        /// <summary>A string equal to the column: null or "" is no filter.</summary>
        protected static CFilter Eq(string column, string value)
        {
            return Where(Quote(column) + " = @p", value, IsSet(value));
        }

        /// <summary>A string that the column contains, case-insensitive: null or "" is no filter.</summary>
        protected static CFilter Like(string column, string value)
        {
            return Where(Quote(column) + " ILIKE '%' || @p || '%'", value, IsSet(value));
        }

        /// <summary>A keyword that one of the text columns contains, case-insensitive: null or "" is no filter.</summary>
        protected static CFilter Kw(string keyword)
        {
            string[] text = Columns.Where(c => c.PropertyType == typeof(string)).Select(c => Quote(c.Name) + " ILIKE '%' || @p || '%'").ToArray();
            return Where(text.Length == 0 ? "FALSE AND @p IS NULL" : "(" + string.Join(" OR ", text) + ")", keyword, IsSet(keyword));
        }

        /// <summary>Any condition on the row (e.g. a join through a related table), applied when active.</summary>
        protected static CFilter Where(string sql, object value, bool active)
        {
            return new CFilter { Sql = active ? sql : null, Value = value };
        }

        /// <summary>A condition through a related table, applied when the value is set (not 0, -1, null or "").</summary>
        protected static CFilter Join(string sql, object value)
        {
            return Where(sql, value, IsSet(value) && !(value is int i && i == -1));
        }
        #endregion

        #region Reading
        protected static TList Read(CConnectionTx tx, string sql, IEnumerable<object> values)
        {
            return CDAExec.Rows<TList, TEntity>(CDAExec.Command(tx, sql, values), Columns);
        }

        /// <summary>The rows that pass every filter, ordered by the columns set in sort (then by key), one page of them.</summary>
        protected TList Query(IEnumerable<CFilter> filters, Enum sort, bool ascending, int pageSize, int pageNum, CConnectionTx cnnTx = null)
        {
            List<object> values = new List<object>();
            List<string> where = new List<string>();
            foreach (CFilter f in filters.Where(f => f != null && f.Sql != null))
            {
                where.Add("(" + f.Sql.Replace("@p", "@p" + values.Count) + ")");
                values.Add(f.Value);
            }
            string dir = ascending ? " ASC" : " DESC";
            List<string> order = SortColumns(sort).Concat(_keys.Select(k => k.Name)).Distinct().Select(c => Quote(c) + dir).ToList();
            string from = Linked.Count == 0 ? Table : "(SELECT t.*, " + string.Join(", ", Linked.Select(l => "(" + l.Value + ") AS " + Quote(l.Key))) + " FROM " + Table + " t)";
            string sql = "SELECT * FROM " + from + " t" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY " + string.Join(", ", order);
            sql += CDAExec.Page(pageSize, pageNum);
            return CDAExec.Run(cnnTx, tx => Read(tx, sql, values));
        }

        private static IEnumerable<string> SortColumns(Enum sort)
        {
            if (sort == null) yield break;
            long set = Convert.ToInt64(sort);
            Type type = sort.GetType();
            foreach (long bit in Enum.GetValues(type).Cast<object>().Select(v => Convert.ToInt64(v)).Where(b => b > 0 && (b & (b - 1)) == 0).Distinct().OrderBy(b => b))
            {
                if ((set & bit) == 0) continue;
                string column = Enum.GetNames(type).Where(n => Convert.ToInt64(Enum.Parse(type, n)) == bit)
                    .Select(n => Columns.FirstOrDefault(c => c.Name == n || c.Name == n.Replace("_", ""))?.Name).FirstOrDefault(n => n != null);
                if (column != null) yield return column;
            }
        }

        protected TEntity ByKey(params object[] keyValues)
        {
            CFilter[] filters = _keys.Select((k, i) => new CFilter { Sql = Quote(k.Name) + " = @p", Value = keyValues[i] }).ToArray();
            return Query(filters, null, true, 1, 1).FirstOrDefault() ?? new TEntity();
        }
        #endregion

        #region CRUD
        /// <summary>Inserts (identity 0: the new number written back) or upserts by key; sets TransactionID; returns the same instance.</summary>
        public virtual TEntity Save(int AuthUserID, TEntity entity, CConnectionTx cnnTx)
        {
            return CDAExec.Run(cnnTx, tx =>
            {
                bool numbered = _identity != null && Convert.ToInt64(_identity.GetValue(entity)) == 0;
                PropertyInfo[] cols = Columns.Where(c => c.Name != nameof(CEntityBase.TransactionID) && !Linked.ContainsKey(c.Name) && !(numbered && c == _identity)).ToArray();
                string names = string.Join(", ", cols.Select(c => Quote(c.Name)).Concat(new[] { Quote("TransactionID") }));
                string vals = string.Join(", ", cols.Select((c, i) => "@p" + i).Concat(new[] { "txid_current()::int" }));
                string sql = "INSERT INTO " + Table + " (" + names + ") VALUES (" + vals + ")";
                if (!(numbered && _keys.Contains(_identity)))
                {
                    string[] set = cols.Where(c => !_keys.Contains(c)).Select(c => c.Name).Concat(new[] { "TransactionID" })
                        .Select(n => Quote(n) + " = EXCLUDED." + Quote(n)).ToArray();
                    sql += " ON CONFLICT (" + string.Join(", ", _keys.Select(k => Quote(k.Name))) + ") DO UPDATE SET " + string.Join(", ", set);
                }
                PropertyInfo back = _identity ?? _keys[0];
                sql += " RETURNING " + Quote(back.Name) + ", " + Quote("TransactionID");
                using (NpgsqlCommand cmd = CDAExec.Command(tx, sql, cols.Select(c => c.GetValue(entity))))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    back.SetValue(entity, Convert.ChangeType(reader.GetValue(0), Nullable.GetUnderlyingType(back.PropertyType) ?? back.PropertyType));
                    entity.TransactionID = reader.GetInt32(1);
                }
                return entity;
            });
        }

        public virtual void Delete(int AuthUserID, TEntity entity, CConnectionTx cnnTx)
        {
            string sql = "DELETE FROM " + Table + " WHERE " + string.Join(" AND ", _keys.Select((k, i) => Quote(k.Name) + " = @p" + i));
            CDAExec.Run(cnnTx, tx =>
            {
                using (NpgsqlCommand cmd = CDAExec.Command(tx, sql, _keys.Select(k => k.GetValue(entity))))
                    return cmd.ExecuteNonQuery();
            });
        }

        public virtual void Delete(int AuthUserID, TList entities, CConnectionTx cnnTx)
        {
            CDAExec.Run(cnnTx, tx =>
            {
                foreach (TEntity entity in entities ?? new TList()) Delete(AuthUserID, entity, tx);
                return 0;
            });
        }

        public virtual TList GetAll(int AuthUserID)
        {
            return Query(new CFilter[0], null, true, 0, 0);
        }

        public virtual TList GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return Query(new[] { Kw(Keyword) }, null, true, PageSize, PageNum);
        }

        public virtual TList GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            return Query(new[] { Kw(Keyword) }, null, true, TopNum, 1);
        }
        #endregion

        #region Service actions
        private static TList Perform(IServiceAction action, CConnectionTx cnnTx)
        {
            return CDAExec.Run(cnnTx, tx =>
            {
                NpgsqlCommand cmd = tx.CreateCommand(action.SQL);
                foreach (KeyValuePair<string, object> p in action.Parameters ?? new Dictionary<string, object>())
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                return CDAExec.Rows<TList, TEntity>(cmd, Columns);
            });
        }

        public virtual TEntity PerformActionSingle(int AuthUserID, IServiceAction action)
        {
            return Perform(action, null).FirstOrDefault();
        }

        public virtual TList PerformActionMultiple(int AuthUserID, IServiceAction action)
        {
            return Perform(action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, IServiceAction action, CConnectionTx cnnTx = null)
        {
            return Perform(action, cnnTx).FirstOrDefault();
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, IServiceAction action, CConnectionTx cnnTx = null)
        {
            CEntityArrayReturn result = new CEntityArrayReturn();
            result.AddRange(Perform(action, cnnTx));
            return result;
        }
        #endregion
    }
}
