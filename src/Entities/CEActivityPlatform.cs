/*
 * Carries one activity-to-platform link with a name; CEActivity.Platforms holds these through the
 * list type, and the flags enum gives each property one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEActivityPlatform : CEntityBase
    {
        public int ActivityID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEActivityPlatforms : List<CEActivityPlatform> { }

    [Flags]
    public enum enColActivityPlatform : long
    {
        NoColumnSpecified = 0,
        ActivityID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
