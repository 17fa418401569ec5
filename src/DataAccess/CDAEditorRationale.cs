using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorRationale : CDABase<CEEditorRationale, CEEditorRationales>
    {
        public CDAEditorRationale() : base("RationaleID", "RationaleID") { }

        public CEEditorRationales GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, enColEditorRationale SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("FilterClassificationID", FilterClassificationID), Custom("FilterScenarioGroupID", FilterScenarioGroupID), Custom("FilterSituationID", FilterSituationID), Custom("FilterPlatformID", FilterPlatformID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorRationale GetByPrimaryKey(int AuthUserID, int Rationale_ID)
        {
            return ByKey(Rationale_ID);
        }

        public CEEditorRationales GetSearchByForeignKey(int AuthUserID, int FilterClassificationID, int FilterScenarioGroupID, int FilterSituationID, int FilterPlatformID, string Keyword, int PageSize, int PageNum, enColEditorRationale SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("FilterClassificationID", FilterClassificationID), Custom("FilterScenarioGroupID", FilterScenarioGroupID), Custom("FilterSituationID", FilterSituationID), Custom("FilterPlatformID", FilterPlatformID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
