using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudy : CDABase<CEStudy, CEStudys>
    {
        public CDAStudy() : base("StudyID", "StudyID") { }

        public CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID)
        {
            return Query(new[] { Custom("FilterPlatformID", FilterPlatformID), Flag("IsCompleted", IsCompleted), Custom("FilterDate", FilterDate), Custom("FilterID", FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID) }, null, true, 0, 0);
        }

        public CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, enColStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("FilterPlatformID", FilterPlatformID), Flag("IsCompleted", IsCompleted), Custom("FilterDate", FilterDate), Custom("FilterID", FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudy GetByPrimaryKey(int AuthUserID, int Study_ID)
        {
            return ByKey(Study_ID);
        }

        public CEStudys GetSearchByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, string Keyword, int PageSize, int PageNum, enColStudy SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("FilterPlatformID", FilterPlatformID), Flag("IsCompleted", IsCompleted), Custom("FilterDate", FilterDate), Custom("FilterID", FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
