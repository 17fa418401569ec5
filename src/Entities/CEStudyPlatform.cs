/*
 * Defines the record that links a study to a platform, a list type of such records, and a flags
 * enum with one bit per property.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStudyPlatform : CEntityBase
    {
        public int StudyID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEStudyPlatforms : List<CEStudyPlatform> { }

    /// <summary>
    /// All is 0, with no bit set.
    /// </summary>
    [Flags]
    public enum enColStudyPlatform : long
    {
        All = 0,
        StudyID = 1L << 0,
        PlatformID = 1L << 1,
        Name = 1L << 2,
    }
}
