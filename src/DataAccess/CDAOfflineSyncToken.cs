/*
 * Reads offline sync token rows keyed by TokenID, either one token by key or a sorted, paged list
 * of one user's tokens. The search variant adds a keyword term after the user filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAOfflineSyncToken : CDABase<CEOfflineSyncToken, CEOfflineSyncTokens>
    {
        public CDAOfflineSyncToken() : base("TokenID", "TokenID") { }

        public CEOfflineSyncTokens GetByForeignKey(int AuthUserID, int User_ID, enColOfflineSyncToken SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEOfflineSyncToken GetByPrimaryKey(int AuthUserID, int Token_ID)
        {
            return ByKey(Token_ID);
        }

        /// <summary>
        /// Takes paging before sort, the reverse of the argument order in GetByForeignKey.
        /// </summary>
        public CEOfflineSyncTokens GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColOfflineSyncToken SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
