using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelReferenceScenario : CDABase<CEModelReferenceScenario, CEModelReferenceScenarios>
    {
        public CDAModelReferenceScenario() : base(null, "ScenarioID") { }

        public CEModelReferenceScenarios GetByForeignKey(int AuthUserID, int User_ID, short Share_Type_ID, string ModelID, int IsCurrent, int IsDefault, string Tag, int IsFilterUserScenarios, int FilterUserID, int FilterShareTypeID, string Name, int FilterInvalidVersionNo, enColModelReferenceScenario SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ShareTypeID", Share_Type_ID), Eq("ModelID", ModelID), Flag("IsCurrent", IsCurrent), Flag("IsDefault", IsDefault), Eq("Tag", Tag), Custom("IsFilterUserScenarios", IsFilterUserScenarios), Custom("FilterUserID", FilterUserID), Custom("FilterShareTypeID", FilterShareTypeID), Eq("Name", Name), Custom("FilterInvalidVersionNo", FilterInvalidVersionNo) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelReferenceScenario GetByPrimaryKey(int AuthUserID, int Scenario_ID)
        {
            return ByKey(Scenario_ID);
        }

        public CEModelReferenceScenarios GetSearchByForeignKey(int AuthUserID, int User_ID, short Share_Type_ID, string ModelID, int IsCurrent, int IsDefault, string Tag, int IsFilterUserScenarios, int FilterUserID, int FilterShareTypeID, string Name, int FilterInvalidVersionNo, string Keyword, int PageSize, int PageNum, enColModelReferenceScenario SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ShareTypeID", Share_Type_ID), Eq("ModelID", ModelID), Flag("IsCurrent", IsCurrent), Flag("IsDefault", IsDefault), Eq("Tag", Tag), Custom("IsFilterUserScenarios", IsFilterUserScenarios), Custom("FilterUserID", FilterUserID), Custom("FilterShareTypeID", FilterShareTypeID), Eq("Name", Name), Custom("FilterInvalidVersionNo", FilterInvalidVersionNo), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
