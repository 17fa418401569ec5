using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioGroupSectionContent : CDABase<CEEditorScenarioGroupSectionContent, CEEditorScenarioGroupSectionContents>
    {
        public CDAEditorScenarioGroupSectionContent() : base(null, "ClassificationID", "ScenarioGroupID", "ScenarioSectionID") { }

        public CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), Custom("FilterEditorGroupID", FilterEditorGroupID) }, null, true, 0, 0);
        }

        public CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), Custom("FilterEditorGroupID", FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioGroupSectionContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID)
        {
            return ByKey(Classification_ID, ScenarioGroup_ID, ScenarioSection_ID);
        }

        public CEEditorScenarioGroupSectionContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), Custom("FilterEditorGroupID", FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
