/*
 * Pairs an event with a platform, with a name. A list type and a flags enum go with it, where
 * Unspecified is zero and each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEventPlatform : CEntityBase
    {
        public int EventID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEEventPlatforms : List<CEEventPlatform> { }

    [Flags]
    public enum enColEventPlatform : long
    {
        Unspecified = 0,
        EventID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
