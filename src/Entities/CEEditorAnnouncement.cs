/*
 * Holds one editor announcement with optional references to a user, classification, classification
 * platform, component and content, along with a viewed flag, a name and an optional expiry date.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorAnnouncement : CEntityBase
    {
        public int AnnouncementID { get; set; }
        public int? UserID { get; set; }
        public int? ClassificationID { get; set; }
        public int? ClassificationPlatformID { get; set; }
        public int? ComponentID { get; set; }
        public int? ContentID { get; set; }
        public bool IsViewed { get; set; }
        public string Name { get; set; }
        public DateTime? ExpireDate { get; set; }
    }

    public class CEEditorAnnouncements : List<CEEditorAnnouncement> { }

    /// <summary>
    /// Each property has one bit in declaration order, from bit 0 for AnnouncementID to bit 8 for
    /// ExpireDate; None is zero.
    /// </summary>
    [Flags]
    public enum enColEditorAnnouncement : long
    {
        None = 0,
        AnnouncementID = 1L << 0,
        UserID = 1L << 1,
        ClassificationID = 1L << 2,
        ClassificationPlatformID = 1L << 3,
        ComponentID = 1L << 4,
        ContentID = 1L << 5,
        IsViewed = 1L << 6,
        Name = 1L << 7,
        ExpireDate = 1L << 8,
    }
}
