/*
 * Reads Activity rows through the shared base class: one row by its key, or a sorted page filtered
 * by user and by a match on the name or code. The search variant adds a keyword filter on top.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAActivity : CDABase<CEActivity, CEActivitys>
    {
        public CDAActivity() : base("ActivityID", "ActivityID") { }

        /// <summary>The Search text in the name (IsNameSearch 1), in the code (0), or in any text column (-1).</summary>
        private static CFilter NameOrCode(string Search, int IsNameSearch)
        {
            // Any value other than 1 and -1 searches the code, so IsNameSearch 2 gives
            // Like("Code", Search) just as 0 does.
            return IsNameSearch == -1 ? Kw(Search) : Like(IsNameSearch == 1 ? "Name" : "Code", Search);
        }

        public CEActivitys GetByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, enColActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), NameOrCode(Search, IsNameSearch) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEActivity GetByPrimaryKey(int AuthUserID, int Activity_ID)
        {
            return ByKey(Activity_ID);
        }

        public CEActivitys GetSearchByForeignKey(int AuthUserID, int? User_ID, string Search, int IsNameSearch, string Keyword, int PageSize, int PageNum, enColActivity SortColumn, bool SortAscending)
        {
            // Same filters as GetByForeignKey plus Kw(Keyword), but the paging arguments come
            // before the sorting ones here.
            return Query(new[] { Key("UserID", User_ID), NameOrCode(Search, IsNameSearch), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
