/*
 * Reads the account history rows for a user, using the user ID both as the list filter and as the
 * ByKey lookup.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserAccountHistory : CDABase<CEUserAccountHistory, CEUserAccountHistorys>
    {
        /// <summary>
        /// Null first argument and UserID as the only key column, so GetByPrimaryKey returns the
        /// row for that user ID.
        /// </summary>
        public CDAUserAccountHistory() : base(null, "UserID") { }

        public CEUserAccountHistorys GetByForeignKey(int AuthUserID, int User_ID, enColUserAccountHistory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Filters on the same UserID column that ByKey uses, with the caller's sort and
            // paging.
            return Query(new[] { Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserAccountHistory GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            return ByKey(User_ID);
        }

        public CEUserAccountHistorys GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserAccountHistory SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
