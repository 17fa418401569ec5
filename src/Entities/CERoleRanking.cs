/*
 * Holds a role ID and a name, with a List subclass and a flags enum in which None is 0 and each
 * property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERoleRanking : CEntityBase
    {
        public int RoleID { get; set; }
        public string Name { get; set; }
    }

    public class CERoleRankings : List<CERoleRanking> { }

    [Flags]
    public enum enColRoleRanking : long
    {
        None = 0,
        RoleID = 1L << 0,
        Name = 1L << 1,
    }
}
