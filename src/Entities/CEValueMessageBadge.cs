/*
 * Defines a badge of a value message, with its text, colours and two type fields, along with a
 * list type of badges and a flags enum of its columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEValueMessageBadge : CEntityBase
    {
        public int ValueMessageID { get; set; }
        public int BadgeID { get; set; }
        public string BackColor { get; set; }
        public int BadgeType { get; set; }
        public string Text { get; set; }
        public string TextColor { get; set; }
        public int Type { get; set; }
        public int ValueMessageBadgeID { get; set; }
    }

    public class CEValueMessageBadges : List<CEValueMessageBadge> { }

    /// <summary>
    /// Every member is one bit and none is 0, so the default value 0 has no name and prints as 0.
    /// </summary>
    [Flags]
    public enum enColValueMessageBadge : long
    {
        ValueMessageID = 1L << 0,
        BadgeID = 1L << 1,
        BackColor = 1L << 2,
        BadgeType = 1L << 3,
        Text = 1L << 4,
        TextColor = 1L << 5,
        Type = 1L << 6,
        ValueMessageBadgeID = 1L << 7,
    }
}
