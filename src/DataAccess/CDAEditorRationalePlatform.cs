/*
 * Reads rationale-platform link rows, keyed by the pair RationaleID and PlatformID. Besides the
 * two key columns, lists can be narrowed by classification, scenario group or situation through
 * the filters of CDAEditorRationale. Those filters work on these rows because their subqueries
 * only refer to t."RationaleID".
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorRationalePlatform : CDABase<CEEditorRationalePlatform, CEEditorRationalePlatforms>
    {
        /// <summary>
        /// The first base argument is null for this two-column key. ByKey later receives
        /// Rationale_ID then Platform_ID, the same order as the column names listed here.
        /// </summary>
        public CDAEditorRationalePlatform() : base(null, "RationaleID", "PlatformID") { }

        public CEEditorRationalePlatforms GetByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, enColEditorRationalePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("RationaleID", Rationale_ID), Key("PlatformID", Platform_ID), CDAEditorRationale.FilterClassification(FilterClassificationID), CDAEditorRationale.FilterScenarioGroup(FilterScenarioGroupID), CDAEditorRationale.FilterSituation(FilterSituationID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorRationalePlatform GetByPrimaryKey(int AuthUserID, int Rationale_ID, int Platform_ID)
        {
            return ByKey(Rationale_ID, Platform_ID);
        }

        public CEEditorRationalePlatforms GetSearchByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, string Keyword, int PageSize, int PageNum, enColEditorRationalePlatform SortColumn, bool SortAscending)
        {
            // Search adds the keyword filter last and reorders paging and sorting into Query's
            // argument order.
            return Query(new[] { Key("RationaleID", Rationale_ID), Key("PlatformID", Platform_ID), CDAEditorRationale.FilterClassification(FilterClassificationID), CDAEditorRationale.FilterScenarioGroup(FilterScenarioGroupID), CDAEditorRationale.FilterSituation(FilterSituationID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
