/*
 * Reads model scenario content rows keyed by ModelScenarioContentID. The short GetByForeignKey
 * narrows on content type and scenario only, with no sort column and zero paging. The long
 * overload and the search add the name, owner and ModelID filters and forward the caller's sort
 * and paging, and the search appends a keyword term last.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelScenarioContent : CDABase<CEModelScenarioContent, CEModelScenarioContents>
    {
        public CDAModelScenarioContent() : base("ModelScenarioContentID", "ModelScenarioContentID") { }

        public CEModelScenarioContents GetByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID)
        {
            return Query(new[] { Key("ModelContentTypeID", ModelContentType_ID), Key("ScenarioID", Scenario_ID) }, null, true, 0, 0);
        }

        public CEModelScenarioContents GetByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID, string Name, int UserID, string ModelID, enColModelScenarioContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The string columns Name and ModelID go through Eq and the id columns through Key.
            // The search method repeats this same split, so keep each column on the same helper in
            // both lists to make them filter alike.
            return Query(new[] { Key("ModelContentTypeID", ModelContentType_ID), Key("ScenarioID", Scenario_ID), Eq("Name", Name), Key("UserID", UserID), Eq("ModelID", ModelID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelScenarioContent GetByPrimaryKey(int AuthUserID, int ModelScenario_Content_ID)
        {
            return ByKey(ModelScenario_Content_ID);
        }

        public CEModelScenarioContents GetSearchByForeignKey(int AuthUserID, int ModelContentType_ID, int Scenario_ID, string Name, int UserID, string ModelID, string Keyword, int PageSize, int PageNum, enColModelScenarioContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ModelContentTypeID", ModelContentType_ID), Key("ScenarioID", Scenario_ID), Eq("Name", Name), Key("UserID", UserID), Eq("ModelID", ModelID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
