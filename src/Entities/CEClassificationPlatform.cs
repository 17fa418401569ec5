/*
 * Pairs a classification with a platform under its own ID and a name; the flags enum gives each of
 * the four properties a bit and uses UNSORTED for zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassificationPlatform : CEntityBase
    {
        public int ID { get; set; }
        public int ClassificationID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEClassificationPlatforms : List<CEClassificationPlatform> { }

    [Flags]
    public enum enColClassificationPlatform : long
    {
        UNSORTED = 0,
        ID = 1L << 0,
        ClassificationID = 1L << 1,
        PlatformID = 1L << 2,
        Name = 1L << 3,
    }
}
