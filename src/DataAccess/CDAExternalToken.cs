/*
 * Reads external tokens by TokenID, or as lists filtered by token type, exact name and a pattern
 * on the Criteria column, with a keyword filter added when searching.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalToken : CDABase<CEExternalToken, CEExternalTokens>
    {
        public CDAExternalToken() : base("TokenID", "TokenID") { }

        public CEExternalTokens GetByForeignKey(int AuthUserID, int TokenType_ID, string Name, string SearchCriteria, enColExternalToken SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Name goes through Eq while SearchCriteria goes through Like, so the two string
            // inputs are matched differently.
            return Query(new[] { Key("TokenTypeID", TokenType_ID), Eq("Name", Name), Like("Criteria", SearchCriteria) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalToken GetByPrimaryKey(int AuthUserID, int Token_ID)
        {
            return ByKey(Token_ID);
        }

        public CEExternalTokens GetSearchByForeignKey(int AuthUserID, int TokenType_ID, string Name, string SearchCriteria, string Keyword, int PageSize, int PageNum, enColExternalToken SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("TokenTypeID", TokenType_ID), Eq("Name", Name), Like("Criteria", SearchCriteria), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
