/*
 * Holds one claim with its type and badge IDs, optional value message and statement IDs, and two
 * child collections that stay null until filled.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClaim : CEntityBase
    {
        public int ClaimID { get; set; }
        public CEClaimPlatforms ClaimPlatforms { get; set; }
        public CEEditorGroupForeignPermissions EditorGroupForeignPermissions { get; set; }
        public int ClaimTypeID { get; set; }
        public int BadgeID { get; set; }
        public int? ValueMessageID { get; set; }
        public int? StatementID { get; set; }
        public bool IsRestrictedAccess { get; set; }
        public string Name { get; set; }
    }

    public class CEClaims : List<CEClaim> { }

    /// <summary>
    /// No member is zero, so default(enColClaim) has no name; the two collection properties have no
    /// bit.
    /// </summary>
    [Flags]
    public enum enColClaim : long
    {
        ClaimID = 1L << 0,
        ClaimTypeID = 1L << 1,
        BadgeID = 1L << 2,
        ValueMessageID = 1L << 3,
        StatementID = 1L << 4,
        IsRestrictedAccess = 1L << 5,
        Name = 1L << 6,
    }
}
