using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorSituationRationale : CDABase<CEEditorSituationRationale, CEEditorSituationRationales>
    {
        public CDAEditorSituationRationale() : base(null, "SituationID", "RationaleID") { }

        public CEEditorSituationRationales GetByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, enColEditorSituationRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("SituationID", Situation_ID), Key("RationaleID", Rationale_ID), Custom("FilterClassificationID", FilterClassificationID), Custom("FilterScenarioGroupID", FilterScenarioGroupID), Custom("FilterPlatformID", FilterPlatformID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorSituationRationale GetByPrimaryKey(int AuthUserID, int Situation_ID, int Rationale_ID)
        {
            return ByKey(Situation_ID, Rationale_ID);
        }

        public CEEditorSituationRationales GetSearchByForeignKey(int AuthUserID, int Situation_ID, int Rationale_ID, int FilterClassificationID, int FilterScenarioGroupID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, enColEditorSituationRationale SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("SituationID", Situation_ID), Key("RationaleID", Rationale_ID), Custom("FilterClassificationID", FilterClassificationID), Custom("FilterScenarioGroupID", FilterScenarioGroupID), Custom("FilterPlatformID", FilterPlatformID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
