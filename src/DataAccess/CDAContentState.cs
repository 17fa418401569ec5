/*
 * Reads content states, which take no foreign-key filters. The list method passes an empty filter
 * array and the search method passes only a keyword filter, each with sort and paging, to the
 * inherited Query; GetByPrimaryKey uses ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAContentState : CDABase<CEContentState, CEContentStates>
    {
        public CDAContentState() : base("ContentStateID", "ContentStateID") { }

        public CEContentStates GetByForeignKey(int AuthUserID, enColContentState SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEContentState GetByPrimaryKey(int AuthUserID, int ContentState_ID)
        {
            return ByKey(ContentState_ID);
        }

        public CEContentStates GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColContentState SortColumn, bool SortAscending)
        {
            // PageSize and PageNum come before the sort arguments in this method.
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
