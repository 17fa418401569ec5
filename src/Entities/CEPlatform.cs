/*
 * Names one platform by ID, with a List subclass and a flags enum that has a bit for ID and Name
 * and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEPlatform : CEntityBase
    {
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEPlatforms : List<CEPlatform> { }

    [Flags]
    public enum enColPlatform : long
    {
        PlatformID = 1L << 0,
        Name = 1L << 1,
    }
}
