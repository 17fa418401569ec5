/*
 * Reads temporary model scenario rows looked up by the composite ModelID, Tag and UserID key. The
 * list methods filter on owner, an optional scenario and ModelID, and the search adds a keyword
 * term after them.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelScenarioTemp : CDABase<CEModelScenarioTemp, CEModelScenarioTemps>
    {
        public CDAModelScenarioTemp() : base(null, "ModelID", "Tag", "UserID") { }

        public CEModelScenarioTemps GetByForeignKey(int AuthUserID, int User_ID, int? Scenario_ID, string ModelID, enColModelScenarioTemp SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Scenario_ID is int? here, unlike the other id arguments, so a caller can pass null
            // for it to Key.
            return Query(new[] { Key("UserID", User_ID), Key("ScenarioID", Scenario_ID), Eq("ModelID", ModelID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelScenarioTemp GetByPrimaryKey(int AuthUserID, string Model_ID, string Tag, int User_ID)
        {
            // Arguments follow the constructor's key order ModelID, Tag, UserID, not the parameter
            // order used by the list methods, which puts UserID first.
            return ByKey(Model_ID, Tag, User_ID);
        }

        public CEModelScenarioTemps GetSearchByForeignKey(int AuthUserID, int User_ID, int? Scenario_ID, string ModelID, string Keyword, int PageSize, int PageNum, enColModelScenarioTemp SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ScenarioID", Scenario_ID), Eq("ModelID", ModelID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
