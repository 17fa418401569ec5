/*
 * Reads rows that link a claim to a platform, keyed by both ids. They come as single rows or as
 * sorted pages filtered by either id and, in the search variant, by a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClaimPlatform : CDABase<CEClaimPlatform, CEClaimPlatforms>
    {
        /// <summary>
        /// Single-key classes here pass their key column name twice; link tables like this one pass
        /// null and then both key columns, in the order ByKey follows.
        /// </summary>
        public CDAClaimPlatform() : base(null, "ClaimID", "PlatformID") { }

        public CEClaimPlatforms GetByForeignKey(int AuthUserID, int Claim_ID, int Platform_ID, enColClaimPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClaimID", Claim_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClaimPlatform GetByPrimaryKey(int AuthUserID, int Claim_ID, int Platform_ID)
        {
            return ByKey(Claim_ID, Platform_ID);
        }

        public CEClaimPlatforms GetSearchByForeignKey(int AuthUserID, int Claim_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColClaimPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClaimID", Claim_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
