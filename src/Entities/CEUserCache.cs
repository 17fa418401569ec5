/*
 * Defines a cached user record with a user id and a name, a list type of such records, and a flags
 * enum of those columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserCache : CEntityBase
    {
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CEUserCaches : List<CEUserCache> { }

    [Flags]
    public enum enColUserCache : long
    {
        _default = 0,
        UserID = 1L << 0,
        Name = 1L << 1,
    }
}
