using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorSituation : CDABase<CEEditorSituation, CEEditorSituations>
    {
        public CDAEditorSituation() : base("SituationID", "SituationID") { }

        public CEEditorSituations GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, enColEditorSituation SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID)
        {
            return ByKey(Situation_ID);
        }

        public CEEditorSituations GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, string Keyword, int PageSize, int PageNum, enColEditorSituation SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
