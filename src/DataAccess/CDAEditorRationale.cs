/*
 * Reads editor rationales, which reach situations through the EditorSituationRationale link table
 * and platforms through EditorRationalePlatform. Each non-keyword filter is an EXISTS subquery
 * tied to the outer row by t."RationaleID", with its value bound as @p. The list methods hand the
 * filters, sort and paging to the base Query. Three of the filters are internal, and
 * CDAEditorRationalePlatform calls them on its own link rows.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorRationale : CDABase<CEEditorRationale, CEEditorRationales>
    {
        public CDAEditorRationale() : base("RationaleID", "RationaleID") { }

        /// <summary>Rationales linked to a situation of the classification.</summary>
        internal static CFilter FilterClassification(int FilterClassificationID)
        {
            // Each filter is its own EXISTS. With both a classification and a scenario group
            // given, a rationale passes when one of its situations matches the classification and
            // any situation, possibly a different one, matches the group.
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l JOIN \"EditorSituation\" s ON s.\"SituationID\" = l.\"SituationID\" WHERE l.\"RationaleID\" = t.\"RationaleID\" AND s.\"ClassificationID\" = @p)", FilterClassificationID);
        }

        /// <summary>Rationales linked to a situation of the scenario group.</summary>
        internal static CFilter FilterScenarioGroup(int FilterScenarioGroupID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l JOIN \"EditorSituation\" s ON s.\"SituationID\" = l.\"SituationID\" WHERE l.\"RationaleID\" = t.\"RationaleID\" AND s.\"ScenarioGroupID\" = @p)", FilterScenarioGroupID);
        }

        /// <summary>Rationales linked to the situation.</summary>
        internal static CFilter FilterSituation(int FilterSituationID)
        {
            // This subquery needs no join to EditorSituation, because the link row already carries
            // the SituationID being tested.
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l WHERE l.\"RationaleID\" = t.\"RationaleID\" AND l.\"SituationID\" = @p)", FilterSituationID);
        }

        /// <summary>Rationales on the platform.</summary>
        private static CFilter FilterPlatform(int FilterPlatformID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorRationalePlatform\" p WHERE p.\"RationaleID\" = t.\"RationaleID\" AND p.\"PlatformID\" = @p)", FilterPlatformID);
        }

        public CEEditorRationales GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, enColEditorRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // All four join filters go into one array in the same order as the parameters, and
            // that array is then handed to Query with the sort and paging values.
            return Query(new[] { FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterSituation(FilterSituationID), FilterPlatform(FilterPlatformID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorRationale GetByPrimaryKey(int AuthUserID, int Rationale_ID)
        {
            return ByKey(Rationale_ID);
        }

        public CEEditorRationales GetSearchByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, enColEditorRationale SortColumn, bool SortAscending)
        {
            // The search overload adds the keyword filter last and passes paging and sorting to
            // Query in the same order as GetByForeignKey, although its own parameters list them
            // the other way round.
            return Query(new[] { FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterSituation(FilterSituationID), FilterPlatform(FilterPlatformID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
