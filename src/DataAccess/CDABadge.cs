/*
 * Reads Badge rows by key, or as sorted pages filtered on the IsClaimGroup flag, optionally
 * narrowed by a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDABadge : CDABase<CEBadge, CEBadges>
    {
        public CDABadge() : base("BadgeID", "BadgeID") { }

        public CEBadges GetByForeignKey(int AuthUserID, int IsClaimGroup, enColBadge SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Flag("IsClaimGroup", IsClaimGroup) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEBadge GetByPrimaryKey(int AuthUserID, int Badge_ID)
        {
            return ByKey(Badge_ID);
        }

        /// <summary>
        /// The keyword follows the flag, and the page arguments come before the sort arguments, the
        /// reverse of GetByForeignKey.
        /// </summary>
        public CEBadges GetSearchByForeignKey(int AuthUserID, int IsClaimGroup, string Keyword, int PageSize, int PageNum, enColBadge SortColumn, bool SortAscending)
        {
            return Query(new[] { Flag("IsClaimGroup", IsClaimGroup), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
