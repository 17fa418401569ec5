using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAPlatform : CDABase<CEPlatform, CEPlatforms>
    {
        public CDAPlatform() : base("PlatformID", "PlatformID") { }

        public CEPlatforms GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterEditorGroupID, enColPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("FilterClassificationID", FilterClassificationID), Custom("FilterEditorGroupID", FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEPlatform GetByPrimaryKey(int AuthUserID, int Platform_ID)
        {
            return ByKey(Platform_ID);
        }

        public CEPlatforms GetSearchByForeignKey(int AuthUserID, int FilterClassificationID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("FilterClassificationID", FilterClassificationID), Custom("FilterEditorGroupID", FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
