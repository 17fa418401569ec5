/*
 * Reads the links between situations and rationales, keyed by SituationID and RationaleID. Besides
 * the two keys, lists can be narrowed by the classification or scenario group of the linked
 * situation, by the platforms of the linked rationale, and by a keyword. The non-key filters are
 * EXISTS subqueries tied to the outer row through the alias t.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorSituationRationale : CDABase<CEEditorSituationRationale, CEEditorSituationRationales>
    {
        public CDAEditorSituationRationale() : base(null, "SituationID", "RationaleID") { }

        /// <summary>Links of the situations of the classification.</summary>
        private static CFilter FilterClassification(int FilterClassificationID)
        {
            // Each link has one situation, so the classification and scenario group filters both
            // test that same situation row.
            return Join("EXISTS (SELECT 1 FROM \"EditorSituation\" s WHERE s.\"SituationID\" = t.\"SituationID\" AND s.\"ClassificationID\" = @p)", FilterClassificationID);
        }

        /// <summary>Links of the situations of the scenario group.</summary>
        private static CFilter FilterScenarioGroup(int FilterScenarioGroupID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorSituation\" s WHERE s.\"SituationID\" = t.\"SituationID\" AND s.\"ScenarioGroupID\" = @p)", FilterScenarioGroupID);
        }

        /// <summary>Links whose rationale is on the platform.</summary>
        private static CFilter FilterPlatform(int FilterPlatformID)
        {
            // The platform check follows the link's rationale into EditorRationalePlatform, the
            // table that the platform filter of CDAEditorRationale also reads.
            return Join("EXISTS (SELECT 1 FROM \"EditorRationalePlatform\" p WHERE p.\"RationaleID\" = t.\"RationaleID\" AND p.\"PlatformID\" = @p)", FilterPlatformID);
        }

        public CEEditorSituationRationales GetByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, enColEditorSituationRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("SituationID", Situation_ID), Key("RationaleID", Rationale_ID), FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterPlatform(FilterPlatformID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorSituationRationale GetByPrimaryKey(int AuthUserID, int Situation_ID, int Rationale_ID)
        {
            // ByKey takes Situation_ID then Rationale_ID, the order of the constructor's key
            // names.
            return ByKey(Situation_ID, Rationale_ID);
        }

        public CEEditorSituationRationales GetSearchByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, enColEditorSituationRationale SortColumn, bool SortAscending)
        {
            // Search adds the keyword filter after the three join filters and passes paging and
            // sorting in Query's order.
            return Query(new[] { Key("SituationID", Situation_ID), Key("RationaleID", Rationale_ID), FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterPlatform(FilterPlatformID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
