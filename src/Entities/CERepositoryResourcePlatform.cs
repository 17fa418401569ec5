/*
 * Links a platform to a repository resource. CERepositoryResource holds these in
 * ResourcePlatforms, and the flags enum, which has no zero member, gives each property a bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourcePlatform : CEntityBase
    {
        public int ResourceID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryResourcePlatforms : List<CERepositoryResourcePlatform> { }

    [Flags]
    public enum enColRepositoryResourcePlatform : long
    {
        ResourceID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
