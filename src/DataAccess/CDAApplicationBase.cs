using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Npgsql;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    /// <summary>Application-wide queries that span several tables.</summary>
    public class CDAApplicationBase
    {
        /// <summary>Whether each entity table exists, per database: asked on every deep user save, so kept until ClearCache.</summary>
        private static readonly ConcurrentDictionary<string, bool> DefinedTables = new ConcurrentDictionary<string, bool>();

        /// <summary>The kinds of rows of the key opinion leader views, each the name of its table.</summary>
        private static readonly string[] Kinds = { "KeyOpinionLeader", "Event", "Activity" };

        /// <summary>
        /// "kind/FilterType": the condition that a row (x) of the kind is linked to the FilterID of that type. A
        /// FilterType naming the row's own kind selects that row.
        /// </summary>
        private static readonly Dictionary<string, string> Links = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["KeyOpinionLeader/Platform"] = Linked("KeyOpinionLeaderPlatform", "KeyOpinionLeaderID", "PlatformID"),
            ["KeyOpinionLeader/Event"] = Linked("KeyOpinionLeaderEvent", "KeyOpinionLeaderID", "EventID"),
            ["KeyOpinionLeader/Activity"] = Linked("KeyOpinionLeaderActivity", "KeyOpinionLeaderID", "ActivityID"),
            ["Event/Platform"] = Linked("EventPlatform", "EventID", "PlatformID"),
            ["Event/KeyOpinionLeader"] = Linked("KeyOpinionLeaderEvent", "EventID", "KeyOpinionLeaderID"),
            ["Event/Activity"] = Linked("ActivityEvent", "EventID", "ActivityID"),
            ["Activity/Platform"] = Linked("ActivityPlatform", "ActivityID", "PlatformID"),
            ["Activity/KeyOpinionLeader"] = Linked("KeyOpinionLeaderActivity", "ActivityID", "KeyOpinionLeaderID"),
            ["Activity/Event"] = Linked("ActivityEvent", "ActivityID", "EventID"),
        };

        private static string Linked(string table, string own, string other)
        {
            return "EXISTS (SELECT 1 FROM \"" + table + "\" o WHERE o.\"" + own + "\" = x.\"EntityID\" AND o.\"" + other + "\" = @filter)";
        }

        /// <summary>Whether the table behind the entity (its name without CE) exists in this database; cached until ClearCache.</summary>
        public bool IsDefinedEntityTable<T>(int AuthUserID)
        {
            string table = typeof(T).Name.Substring(2);
            return DefinedTables.GetOrAdd(CConnectionTx.ConnectionString + "|" + table, key => CDAExec.Run(null, tx =>
            {
                using (NpgsqlCommand cmd = CDAExec.Command(tx, "SELECT to_regclass(quote_ident(@p0)) IS NOT NULL", new object[] { table }))
                    return (bool)cmd.ExecuteScalar();
            }));
        }

        /// <summary>Empties the data-access cache: the table existence that IsDefinedEntityTable remembers.</summary>
        public void ClearCache()
        {
            DefinedTables.Clear();
        }

        /// <summary>
        /// Whether "SELECT SelectClause FROM FromStatement" is a valid query here (its tables and columns exist). The
        /// fragments are SQL by nature: they are only planned (EXPLAIN), in a read-only transaction of their own that
        /// is rolled back.
        /// </summary>
        public bool HasColumnSQL(int AuthUserID, string SelectClause, string FromStatement)
        {
            CConnectionTx tx = CConnectionTx.GetConnectionTx(null);
            try
            {
                using (NpgsqlCommand cmd = tx.CreateCommand("SET TRANSACTION READ ONLY")) cmd.ExecuteNonQuery();
                using (NpgsqlCommand cmd = tx.CreateCommand("EXPLAIN SELECT " + SelectClause + " FROM " + FromStatement)) cmd.ExecuteNonQuery();
                return true;
            }
            catch (PostgresException)
            {
                return false;
            }
            finally
            {
                tx.Rollback();
                tx.Close();
            }
        }

        /// <summary>
        /// The key opinion leaders, events and activities of the summary grid, by name then kind and key, one page of them.
        /// ViewType: "KeyOpinionLeader", "Event" or "Activity" for one kind, null or "" for all. FilterType and FilterID:
        /// the rows linked to that platform, key opinion leader, event or activity (FilterID 0 or no FilterType: no
        /// filter; an unknown FilterType: no rows). Search: in the name. CanAdmin: 1 the rows the caller administers
        /// (their user), 0 the others, -1 no filter.
        /// </summary>
        public CEntitySummaryBases KOL_SummaryView(int AuthUserID, string ViewType, int FilterID, string FilterType, string Search, int CanAdmin, bool SortAscending, int PageSize, int PageNum)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            string sql = View(AuthUserID, false, ViewType, FilterID, FilterType, Search, CanAdmin, 0, values);
            if (sql == null) return new CEntitySummaryBases();
            sql += " ORDER BY \"Name\"" + (SortAscending ? " ASC" : " DESC") + ", \"EntityType\", \"EntityID\"";
            sql += CDAExec.Page(PageSize, PageNum);
            return Read<CEntitySummaryBases, CEntitySummaryBase>(sql, values);
        }

        /// <summary>
        /// The calendar entries in FilterYear (0: every year): the events and activities whose dates meet the year,
        /// and one entry per key opinion leader's part in such an event or activity, by start date. ViewType,
        /// FilterType, FilterID and Search as in KOL_SummaryView.
        /// </summary>
        public CEntityCalendarSummaryBases KOL_CalendarView(int AuthUserID, string ViewType, int FilterID, string FilterType, string Search, int FilterYear)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            string sql = View(AuthUserID, true, ViewType, FilterID, FilterType, Search, -1, FilterYear, values);
            if (sql == null) return new CEntityCalendarSummaryBases();
            sql += " ORDER BY \"StartDate\", \"EntityType\", \"EntityID\"";
            return Read<CEntityCalendarSummaryBases, CEntityCalendarSummaryBase>(sql, values);
        }

        /// <summary>The rows of one kind: type, key, name, the administering user and the dates.</summary>
        private static string Rows(string kind, bool calendar)
        {
            if (kind != "KeyOpinionLeader")
                return "SELECT '" + kind + "'::text AS \"EntityType\", \"" + kind + "ID\" AS \"EntityID\", \"Name\", \"UserID\", \"StartDate\", \"EndDate\" FROM \"" + kind + "\"";
            if (!calendar)
                return "SELECT 'KeyOpinionLeader'::text AS \"EntityType\", \"KeyOpinionLeaderID\" AS \"EntityID\", \"Name\", \"CompanyUserID\" AS \"UserID\", NULL::timestamp AS \"StartDate\", NULL::timestamp AS \"EndDate\" FROM \"KeyOpinionLeader\"";
            return "SELECT 'KeyOpinionLeader'::text AS \"EntityType\", k.\"KeyOpinionLeaderID\" AS \"EntityID\", k.\"Name\", k.\"CompanyUserID\" AS \"UserID\", d.\"StartDate\", d.\"EndDate\" FROM \"KeyOpinionLeader\" k"
                + " JOIN (SELECT l.\"KeyOpinionLeaderID\", e.\"StartDate\", e.\"EndDate\" FROM \"KeyOpinionLeaderEvent\" l JOIN \"Event\" e ON e.\"EventID\" = l.\"EventID\""
                + " UNION ALL SELECT l.\"KeyOpinionLeaderID\", a.\"StartDate\", a.\"EndDate\" FROM \"KeyOpinionLeaderActivity\" l JOIN \"Activity\" a ON a.\"ActivityID\" = l.\"ActivityID\") d"
                + " ON d.\"KeyOpinionLeaderID\" = k.\"KeyOpinionLeaderID\"";
        }

        /// <summary>The rows of the chosen kinds that pass the filters (their values put in values), or null when no kind is chosen.</summary>
        private static string View(int AuthUserID, bool calendar, string ViewType, int FilterID, string FilterType, string Search, int CanAdmin, int FilterYear, Dictionary<string, object> values)
        {
            string[] kinds = Kinds.Where(k => string.IsNullOrEmpty(ViewType) || string.Equals(k, ViewType, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (kinds.Length == 0) return null;
            bool filtered = FilterID != 0 && !string.IsNullOrEmpty(FilterType);
            if (filtered) values["filter"] = FilterID;
            if (!string.IsNullOrEmpty(Search)) values["search"] = Search;
            if (CanAdmin != -1) values["user"] = AuthUserID;
            if (FilterYear != 0) values["year"] = FilterYear;

            List<string> parts = new List<string>();
            foreach (string kind in kinds)
            {
                List<string> where = new List<string> { "TRUE" };
                if (filtered)
                    where.Add(string.Equals(kind, FilterType, StringComparison.OrdinalIgnoreCase) ? "x.\"EntityID\" = @filter"
                        : Links.TryGetValue(kind + "/" + FilterType, out string link) ? link : "FALSE");
                if (values.ContainsKey("search")) where.Add("x.\"Name\" ILIKE '%' || @search || '%'");
                if (CanAdmin != -1) where.Add(CanAdmin == 0 ? "x.\"UserID\" IS DISTINCT FROM @user" : "x.\"UserID\" = @user");
                if (calendar) where.Add("x.\"StartDate\" IS NOT NULL");
                if (FilterYear != 0) where.Add("x.\"StartDate\" < make_date(@year + 1, 1, 1) AND COALESCE(x.\"EndDate\", x.\"StartDate\") >= make_date(@year, 1, 1)");
                parts.Add("SELECT * FROM (" + Rows(kind, calendar) + ") x WHERE " + string.Join(" AND ", where));
            }
            return "SELECT * FROM (" + string.Join(" UNION ALL ", parts) + ") v";
        }

        /// <summary>Generates a key that changes whenever a user of the online model, or one of their platform roles, is added, changed or removed.</summary>
        public string OnlineModelUserModificationKey(int AuthUserID)
        {
            const string sql = "SELECT md5(COALESCE((SELECT string_agg(\"UserID\" || ':' || COALESCE(\"TransactionID\", 0), ',' ORDER BY \"UserID\") FROM \"User\"), '')"
                + " || '|' || COALESCE((SELECT string_agg(\"UserID\" || ':' || \"RoleID\" || ':' || COALESCE(\"TransactionID\", 0), ',' ORDER BY \"UserID\", \"RoleID\") FROM \"UserClassificationPlatformRole\"), ''))";
            return CDAExec.Run(null, tx =>
            {
                using (NpgsqlCommand cmd = tx.CreateCommand(sql))
                    return (string)cmd.ExecuteScalar();
            });
        }

        /// <summary>
        /// The permissions of the user (null: the caller): for each classification-platform role the user holds, the
        /// active components of the role with the user role they grant; none for a deleted user.
        /// </summary>
        public CPlatformComponentUserRoleBases EffectiveUserPermissions(int AuthUserID, int? UserID)
        {
            const string sql = "SELECT DISTINCT u.\"UserID\", r.\"ClassificationID\", r.\"PlatformID\", c.\"ComponentID\", c.\"UserRoleID\" AS \"RoleID\""
                + " FROM \"UserClassificationPlatformRole\" u"
                + " JOIN \"User\" s ON s.\"UserID\" = u.\"UserID\" AND NOT COALESCE(s.\"IsDeleted\", FALSE)"
                + " JOIN \"ClassificationPlatformRole\" r ON r.\"RoleID\" = u.\"RoleID\""
                + " JOIN \"ClassificationPlatformRoleComponent\" c ON c.\"RoleID\" = r.\"RoleID\" AND c.\"IsActive\""
                + " WHERE u.\"UserID\" = @user ORDER BY \"ClassificationID\", \"PlatformID\", \"ComponentID\", \"RoleID\"";
            return Read<CPlatformComponentUserRoleBases, CPlatformComponentUserRoleBase>(sql, new Dictionary<string, object> { ["user"] = UserID ?? AuthUserID });
        }

        /// <summary>
        /// A page of users. Search: in the user name or e-mail. SortColumn: enColUser columns (0: by key). FilterType
        /// with EntityID (null or 0: no filter): the users holding that role, classification-platform role, or a
        /// platform role in that classification or on that platform.
        /// </summary>
        public CUserBaseDetails UserBaseSummary(int AuthUserID, string Search, int SortColumn, bool SortAscending, int PageSize, int PageNum, enCFilterUserBaseDetailsType FilterType, int? EntityID)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            List<string> where = new List<string> { "TRUE" };
            if (!string.IsNullOrEmpty(Search))
            {
                values["search"] = Search;
                where.Add("(t.\"Username\" ILIKE '%' || @search || '%' OR t.\"Email\" ILIKE '%' || @search || '%')");
            }
            if (FilterType != enCFilterUserBaseDetailsType.None && (EntityID ?? 0) != 0)
            {
                values["entity"] = EntityID.Value;
                const string platformRole = "EXISTS (SELECT 1 FROM \"UserClassificationPlatformRole\" u JOIN \"ClassificationPlatformRole\" r ON r.\"RoleID\" = u.\"RoleID\" WHERE u.\"UserID\" = t.\"UserID\" AND r.";
                switch (FilterType)
                {
                    case enCFilterUserBaseDetailsType.Role: where.Add("EXISTS (SELECT 1 FROM \"UserRole\" u WHERE u.\"UserID\" = t.\"UserID\" AND u.\"RoleID\" = @entity)"); break;
                    case enCFilterUserBaseDetailsType.ClassificationPlatformRole: where.Add(platformRole + "\"RoleID\" = @entity)"); break;
                    case enCFilterUserBaseDetailsType.Classification: where.Add(platformRole + "\"ClassificationID\" = @entity)"); break;
                    case enCFilterUserBaseDetailsType.Platform: where.Add(platformRole + "\"PlatformID\" = @entity)"); break;
                }
            }
            string dir = SortAscending ? " ASC" : " DESC";
            IEnumerable<string> order = Enum.GetValues(typeof(enColUser)).Cast<enColUser>()
                .Where(c => c != 0 && ((long)c & ((long)c - 1)) == 0 && ((enColUser)SortColumn & c) == c).Select(c => c.ToString()).Concat(new[] { "UserID" }).Distinct();
            string sql = "SELECT t.\"UserID\", t.\"Username\", t.\"Email\", t.\"IsDeleted\" FROM \"User\" t WHERE " + string.Join(" AND ", where)
                + " ORDER BY " + string.Join(", ", order.Select(c => "t.\"" + c + "\"" + dir));
            sql += CDAExec.Page(PageSize, PageNum);
            return Read<CUserBaseDetails, CUserBaseDetail>(sql, values);
        }

        /// <summary>Runs the query with its named values and maps each row to T by column name.</summary>
        private static TList Read<TList, T>(string sql, Dictionary<string, object> values) where TList : List<T>, new() where T : new()
        {
            return CDAExec.Run(null, tx =>
            {
                NpgsqlCommand cmd = tx.CreateCommand(sql);
                foreach (KeyValuePair<string, object> v in values) cmd.Parameters.AddWithValue(v.Key, v.Value);
                return CDAExec.Rows<TList, T>(cmd, typeof(T).GetProperties());
            });
        }
    }
}
