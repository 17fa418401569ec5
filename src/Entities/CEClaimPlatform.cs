/*
 * Carries one claim-to-platform link with a name; CEClaim.ClaimPlatforms holds these through the
 * list type.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClaimPlatform : CEntityBase
    {
        public int ClaimID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEClaimPlatforms : List<CEClaimPlatform> { }

    [Flags]
    public enum enColClaimPlatform : long
    {
        /// <summary>
        /// All and None are both zero, so they are one value and compare equal.
        /// </summary>
        All = 0,
        None = 0,
        ClaimID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
