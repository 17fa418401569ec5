/*
 * Reads ClaimType rows by key, or as sorted pages filtered on the IsRestrictedAccess flag, with an
 * optional keyword in the search variant.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClaimType : CDABase<CEClaimType, CEClaimTypes>
    {
        public CDAClaimType() : base("ClaimTypeID", "ClaimTypeID") { }

        public CEClaimTypes GetByForeignKey(int AuthUserID, int IsRestrictedAccess, enColClaimType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Flag("IsRestrictedAccess", IsRestrictedAccess) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClaimType GetByPrimaryKey(int AuthUserID, int ClaimType_ID)
        {
            return ByKey(ClaimType_ID);
        }

        public CEClaimTypes GetSearchByForeignKey(int AuthUserID, int IsRestrictedAccess, string Keyword, int PageSize, int PageNum, enColClaimType SortColumn, bool SortAscending)
        {
            // CDAClaim filters its own IsRestrictedAccess column with the same Flag helper, so
            // both take this flag as the same kind of int.
            return Query(new[] { Flag("IsRestrictedAccess", IsRestrictedAccess), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
