/*
 * Holds one role with its name and an IsActiveUserFilter flag. A List subclass holds many, and the
 * flags enum, with Unknown as 0, gives each property one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERole : CEntityBase
    {
        public int RoleID { get; set; }
        public bool IsActiveUserFilter { get; set; }
        public string RoleName { get; set; }
    }

    public class CERoles : List<CERole> { }

    [Flags]
    public enum enColRole : long
    {
        Unknown = 0,
        RoleID = 1L << 0,
        IsActiveUserFilter = 1L << 1,
        RoleName = 1L << 2,
    }
}
