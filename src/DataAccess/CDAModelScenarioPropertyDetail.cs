/*
 * Reads model scenario property detail rows, looked up by the three-part key ScenarioID,
 * ModelPropertyID and ReferenceIndex, with null as the first base argument. The list methods
 * filter on scenario, property, ModelID, owner and reference name, and the search adds a keyword
 * term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelScenarioPropertyDetail : CDABase<CEModelScenarioPropertyDetail, CEModelScenarioPropertyDetails>
    {
        public CDAModelScenarioPropertyDetail() : base(null, "ScenarioID", "ModelPropertyID", "ReferenceIndex") { }

        public CEModelScenarioPropertyDetails GetByForeignKey(int AuthUserID, int Scenario_ID, int ModelProperty_ID, string ModelID, int UserID, string ReferenceName, enColModelScenarioPropertyDetail SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ScenarioID", Scenario_ID), Key("ModelPropertyID", ModelProperty_ID), Eq("ModelID", ModelID), Key("UserID", UserID), Eq("ReferenceName", ReferenceName) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelScenarioPropertyDetail GetByPrimaryKey(int AuthUserID, int Scenario_ID, int ModelProperty_ID, int Reference_Index)
        {
            // The three key values go to ByKey in the same order as the column names given to the
            // base constructor, so keep both lists in that order when changing either.
            return ByKey(Scenario_ID, ModelProperty_ID, Reference_Index);
        }

        public CEModelScenarioPropertyDetails GetSearchByForeignKey(int AuthUserID, int Scenario_ID, int ModelProperty_ID, string ModelID, int UserID, string ReferenceName, string Keyword, int PageSize, int PageNum, enColModelScenarioPropertyDetail SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ScenarioID", Scenario_ID), Key("ModelPropertyID", ModelProperty_ID), Eq("ModelID", ModelID), Key("UserID", UserID), Eq("ReferenceName", ReferenceName), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
