/*
 * Holds one claim type with its ID, restricted-access flag and name, along with a named list and a
 * flags enum that has one bit per property and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClaimType : CEntityBase
    {
        public int ClaimTypeID { get; set; }
        public bool IsRestrictedAccess { get; set; }
        public string Name { get; set; }
    }

    public class CEClaimTypes : List<CEClaimType> { }

    [Flags]
    public enum enColClaimType : long
    {
        ClaimTypeID = 1L << 0,
        IsRestrictedAccess = 1L << 1,
        Name = 1L << 2,
    }
}
