/*
 * Reads editor situations by SituationID or by classification and scenario group, and computes a
 * change key over the situation data of a classification or scenario group. The key is built in
 * one PostgreSQL statement run through CDAExec with Npgsql. The list and key lookups go through
 * the base Query and ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Npgsql;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorSituation : CDABase<CEEditorSituation, CEEditorSituations>
    {
        public CDAEditorSituation() : base("SituationID", "SituationID") { }

        public CEEditorSituations GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, enColEditorSituation SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both key filters go into the same array, so Query receives the classification and
            // the scenario group together.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// A key that changes whenever the situation data of the classification and scenario group (0 = any) changes:
        /// the count of the rows of its situations, their rationale links, rationales and rationale platforms, and a
        /// hash of their keys and TransactionIDs (every write sets a new TransactionID).
        /// </summary>
        public string GetModificationKey(int AuthUserID, int ClassificationID, int ScenarioGroupID)
        {
            // The tags s, l, r and p keep IDs from different tables apart, ORDER BY makes the hash
            // independent of row order, and a null TransactionID counts as 0. With no situations,
            // count is 0 and string_agg yields NULL, so md5 is NULL and COALESCE gives the empty
            // string, and the key is "0-". Each rationale row is listed once even when several
            // situations link to it, because it is picked with IN.
            const string sql = @"WITH s AS (SELECT ""SituationID"", ""TransactionID"" FROM ""EditorSituation"" WHERE (@p0 = 0 OR ""ClassificationID"" = @p0) AND (@p1 = 0 OR ""ScenarioGroupID"" = @p1)),
l AS (SELECT x.""SituationID"", x.""RationaleID"", x.""TransactionID"" FROM ""EditorSituationRationale"" x JOIN s ON s.""SituationID"" = x.""SituationID""),
k AS (SELECT 's' || ""SituationID"" || ':' || COALESCE(""TransactionID"", 0) AS v FROM s
    UNION ALL SELECT 'l' || ""SituationID"" || '/' || ""RationaleID"" || ':' || COALESCE(""TransactionID"", 0) FROM l
    UNION ALL SELECT 'r' || ""RationaleID"" || ':' || COALESCE(""TransactionID"", 0) FROM ""EditorRationale"" WHERE ""RationaleID"" IN (SELECT ""RationaleID"" FROM l)
    UNION ALL SELECT 'p' || ""RationaleID"" || '/' || ""PlatformID"" || ':' || COALESCE(""TransactionID"", 0) FROM ""EditorRationalePlatform"" WHERE ""RationaleID"" IN (SELECT ""RationaleID"" FROM l))
SELECT count(*) || '-' || COALESCE(md5(string_agg(v, ',' ORDER BY v)), '') FROM k";
            return CDAExec.Run(null, tx =>
            {
                // ClassificationID is passed first, for @p0, and ScenarioGroupID second, for @p1.
                // The using block disposes the command once ExecuteScalar has returned the single
                // text value.
                using (NpgsqlCommand cmd = CDAExec.Command(tx, sql, new object[] { ClassificationID, ScenarioGroupID }))
                    return (string)cmd.ExecuteScalar();
            });
        }

        public CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID)
        {
            return ByKey(Situation_ID);
        }

        public CEEditorSituations GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, string Keyword, int PageSize, int PageNum, enColEditorSituation SortColumn, bool SortAscending)
        {
            // Search keeps both key filters, appends the keyword filter, and reorders paging and
            // sorting for Query.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
