using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorRationalePlatform : CDABase<CEEditorRationalePlatform, CEEditorRationalePlatforms>
    {
        public CDAEditorRationalePlatform() : base(null, "RationaleID", "PlatformID") { }

        /// <summary>Platform rows of the rationales linked to a situation of the classification.</summary>
        private static CFilter FilterClassification(int FilterClassificationID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l JOIN \"EditorSituation\" s ON s.\"SituationID\" = l.\"SituationID\" WHERE l.\"RationaleID\" = t.\"RationaleID\" AND s.\"ClassificationID\" = @p)", FilterClassificationID);
        }

        /// <summary>Platform rows of the rationales linked to a situation of the scenario group.</summary>
        private static CFilter FilterScenarioGroup(int FilterScenarioGroupID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l JOIN \"EditorSituation\" s ON s.\"SituationID\" = l.\"SituationID\" WHERE l.\"RationaleID\" = t.\"RationaleID\" AND s.\"ScenarioGroupID\" = @p)", FilterScenarioGroupID);
        }

        /// <summary>Platform rows of the rationales linked to the situation.</summary>
        private static CFilter FilterSituation(int FilterSituationID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorSituationRationale\" l WHERE l.\"RationaleID\" = t.\"RationaleID\" AND l.\"SituationID\" = @p)", FilterSituationID);
        }

        public CEEditorRationalePlatforms GetByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, enColEditorRationalePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("RationaleID", Rationale_ID), Key("PlatformID", Platform_ID), FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterSituation(FilterSituationID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorRationalePlatform GetByPrimaryKey(int AuthUserID, int Rationale_ID, int Platform_ID)
        {
            return ByKey(Rationale_ID, Platform_ID);
        }

        public CEEditorRationalePlatforms GetSearchByForeignKey(int AuthUserID, int Rationale_ID, int Platform_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, string Keyword, int PageSize, int PageNum, enColEditorRationalePlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("RationaleID", Rationale_ID), Key("PlatformID", Platform_ID), FilterClassification(FilterClassificationID), FilterScenarioGroup(FilterScenarioGroupID), FilterSituation(FilterSituationID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
