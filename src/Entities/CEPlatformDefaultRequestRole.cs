/*
 * Pairs a platform with a role by PlatformID and RoleID, plus a name. A List subclass holds many
 * pairs, and the flags enum, with Null as 0, gives each property one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEPlatformDefaultRequestRole : CEntityBase
    {
        public int PlatformID { get; set; }
        public int RoleID { get; set; }
        public string Name { get; set; }
    }

    public class CEPlatformDefaultRequestRoles : List<CEPlatformDefaultRequestRole> { }

    [Flags]
    public enum enColPlatformDefaultRequestRole : long
    {
        Null = 0,
        PlatformID = 1L << 0,
        RoleID = 1L << 1,
        Name = 1L << 2,
    }
}
