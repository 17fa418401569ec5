/*
 * Links a platform to a key opinion leader. The List subclass holds many such links, and the flags
 * enum gives each of the three properties one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeaderPlatform : CEntityBase
    {
        public int KeyOpinionLeaderID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaderPlatforms : List<CEKeyOpinionLeaderPlatform> { }

    [Flags]
    public enum enColKeyOpinionLeaderPlatform : long
    {
        /// <summary>
        /// All three zero names equal 0, the empty set of bits.
        /// </summary>
        ALL = 0,
        PrimaryKey = 0,
        none = 0,
        KeyOpinionLeaderID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
