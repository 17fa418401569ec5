/*
 * Holds one badge with its ID, name and claim-group flag, a named list of badges, and a flags enum
 * with one bit per property and NoColumn as zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEBadge : CEntityBase
    {
        public int BadgeID { get; set; }
        public bool IsClaimGroup { get; set; }
        public string Name { get; set; }
    }

    public class CEBadges : List<CEBadge> { }

    [Flags]
    public enum enColBadge : long
    {
        NoColumn = 0,
        BadgeID = 1L << 0,
        IsClaimGroup = 1L << 1,
        Name = 1L << 2,
    }
}
