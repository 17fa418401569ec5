/*
 * Reads external token types, either one by TokenTypeID through ByKey, or as a list that has no
 * filters unless a keyword is given.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalTokenType : CDABase<CEExternalTokenType, CEExternalTokenTypes>
    {
        public CDAExternalTokenType() : base("TokenTypeID", "TokenTypeID") { }

        public CEExternalTokenTypes GetByForeignKey(int AuthUserID, enColExternalTokenType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // An empty array leaves sorting and paging as the only inputs to Query.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalTokenType GetByPrimaryKey(int AuthUserID, int TokenType_ID)
        {
            return ByKey(TokenType_ID);
        }

        /// <summary>
        /// Paging precedes sorting here and is reordered for the Query call.
        /// </summary>
        public CEExternalTokenTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColExternalTokenType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
