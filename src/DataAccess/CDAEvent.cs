using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEvent : CDABase<CEEvent, CEEvents>
    {
        public CDAEvent() : base("EventID", "EventID") { }

        public CEEvents GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, enColEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Search), Custom("IsNameSearch", IsNameSearch) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID)
        {
            return ByKey(Event_ID);
        }

        public CEEvents GetSearchByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColEvent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Search), Custom("IsNameSearch", IsNameSearch), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
