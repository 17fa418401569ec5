/*
 * Assigns a resource within a category to a platform, with the row's own ID and a name. A list
 * type and a flags enum with one bit per property go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResourcePlatform : CEntityBase
    {
        public int ResourceID { get; set; }
        public int PlatformID { get; set; }
        public int CategoryID { get; set; }
        public int ResourcePlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorResourcePlatforms : List<CEEditorResourcePlatform> { }

    [Flags]
    public enum enColEditorResourcePlatform : long
    {
        SELECT_FIELDS_ALL = 0,
        mAdded = 0,
        ResourceID = 1L << 0,
        PlatformID = 1L << 1,
        CategoryID = 1L << 2,
        ResourcePlatformID = 1L << 3,
        Name = 1L << 4,
        /// <summary>
        /// This alias has the same bit as PlatformID, which is 2, and SELECT_FIELDS_ALL and mAdded
        /// above are both zero.
        /// </summary>
        Platform_ID = PlatformID,
    }
}
