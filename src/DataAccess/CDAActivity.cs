using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAActivity : CDABase<CEActivity, CEActivitys>
    {
        public CDAActivity() : base("ActivityID", "ActivityID") { }

        public CEActivitys GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, enColActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Search), Custom("IsNameSearch", IsNameSearch) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID)
        {
            return ByKey(Activity_ID);
        }

        public CEActivitys GetSearchByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColActivity SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Search), Custom("IsNameSearch", IsNameSearch), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
