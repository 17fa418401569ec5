/*
 * Defines the record that links a user to an editor announcement, a list type of such records, and
 * a flags enum of its columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserEditorAnnouncement : CEntityBase
    {
        public int UserID { get; set; }
        public int AnnouncementID { get; set; }
        public string Name { get; set; }
    }

    public class CEUserEditorAnnouncements : List<CEUserEditorAnnouncement> { }

    /// <summary>
    /// None is 0; UserID | AnnouncementID = 3.
    /// </summary>
    [Flags]
    public enum enColUserEditorAnnouncement : long
    {
        None = 0,
        UserID = 1L << 0,
        AnnouncementID = 1L << 1,
        Name = 1L << 2,
    }
}
