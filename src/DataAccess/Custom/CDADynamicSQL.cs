using System;
using System.Data.Common;
using Base.Data.DataAccess.Generated;
using Npgsql;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Custom
{
    /// <summary>Runs a caller's SQL and hands its rows, through a CSafeDataReader, to the caller's populate function.</summary>
    public class CDADynamicSQL
    {
        public T ExecuteSQL<T>(int AuthUserID, string SQL, Func<CSafeDataReader, T> PopulateFn)
        {
            return CDAExec.Run(null, tx =>
            {
                using (NpgsqlCommand cmd = tx.CreateCommand(SQL))
                using (DbDataReader reader = cmd.ExecuteReader())
                    return PopulateFn(new CSafeDataReader(reader));
            });
        }

        /// <summary>
        /// Runs the SQL with @Search and @FilterID bound to ParamSearch and ParamFilterID, ordered by the 1-based
        /// column SortColumn (0: as the SQL gives), one page (PageSize 0: all); NumItems gets the count of all rows.
        /// </summary>
        public T ExecuteParamSQL<T>(int AuthUserID, string SQL, string ParamSearch, string ParamFilterID, int SortColumn, bool SortAscending, int PageSize, int PageNum, ref int NumItems, Func<CSafeDataReader, T> PopulateFn)
        {
            string inner = "(" + SQL + ") q";
            string page = "SELECT * FROM " + inner + (SortColumn > 0 ? " ORDER BY " + SortColumn + (SortAscending ? " ASC" : " DESC") : "");
            page += CDAExec.Page(PageSize, PageNum);
            int count = 0;
            T result = CDAExec.Run(null, tx =>
            {
                using (NpgsqlCommand cmd = Command(tx, "SELECT count(*) FROM " + inner, ParamSearch, ParamFilterID))
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                using (NpgsqlCommand cmd = Command(tx, page, ParamSearch, ParamFilterID))
                using (DbDataReader reader = cmd.ExecuteReader())
                    return PopulateFn(new CSafeDataReader(reader));
            });
            NumItems = count;
            return result;
        }

        private static NpgsqlCommand Command(CConnectionTx tx, string sql, string search, string filterID)
        {
            NpgsqlCommand cmd = tx.CreateCommand(sql);
            if (sql.Contains("@Search")) cmd.Parameters.AddWithValue("Search", (object)search ?? DBNull.Value);
            if (sql.Contains("@FilterID")) cmd.Parameters.AddWithValue("FilterID", (object)filterID ?? DBNull.Value);
            return cmd;
        }
    }
}
