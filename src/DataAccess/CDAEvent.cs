/*
 * Reads events by ID or by user, narrowing each list by a search text whose target column
 * NameOrCode picks. Both list methods share that helper, so its rule holds for each.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEvent : CDABase<CEEvent, CEEvents>
    {
        public CDAEvent() : base("EventID", "EventID") { }

        /// <summary>The Search text in the name (IsNameSearch 1), in the code (0), or in any text column (-1).</summary>
        private static CFilter NameOrCode(string Search, int IsNameSearch)
        {
            // Only -1 and 1 are tested: 1 matches Name, and every other value, such as 0 or 2,
            // falls through to a Like on Code.
            return IsNameSearch == -1 ? Kw(Search) : Like(IsNameSearch == 1 ? "Name" : "Code", Search);
        }

        public CEEvents GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, enColEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), NameOrCode(Search, IsNameSearch) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEvent GetByPrimaryKey(int AuthUserID, int Event_ID)
        {
            return ByKey(Event_ID);
        }

        public CEEvents GetSearchByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColEvent SortColumn, bool SortAscending)
        {
            // The keyword filter is added to the name or code filter rather than replacing it.
            return Query(new[] { Key("UserID", User_ID), NameOrCode(Search, IsNameSearch), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
