/*
 * Defines a value message record: its display and icon settings, click and control types, delays
 * and prefixes, and lists of its editor-group permissions, badges, platforms and statements. A
 * list type of messages and a flags enum of its scalar columns go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEValueMessage : CEntityBase
    {
        public int ValueMessageID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// These four lists have no member in enColValueMessage; only the scalar properties have
        /// bits.
        /// </summary>
        public CEEditorGroupForeignPermissions EditorGroupForeignPermissions { get; set; }
        public CEValueMessageBadges ValueMessageBadges { get; set; }
        public CEValueMessagePlatforms ValueMessagePlatforms { get; set; }
        public CEValueMessageStatements ValueMessageStatements { get; set; }
        public int BodyMessageTypeID { get; set; }
        public int ClickType { get; set; }
        public int ControlType { get; set; }
        public int DelayAfterSeconds { get; set; }
        public int DelayAfterTimes { get; set; }
        public int IconImageIndex { get; set; }
        public int IconImageType { get; set; }
        public string InputPrefix { get; set; }
        public string PersistentPrefix { get; set; }
        /// <summary>
        /// This is a string, while the two delay counts above are ints.
        /// </summary>
        public string SleepTimeAfter { get; set; }
        public int TitleMessageTypeID { get; set; }
        public int ValueMessageLiteralID { get; set; }
    }

    public class CEValueMessages : List<CEValueMessage> { }

    /// <summary>
    /// There are fourteen one-bit members, bits 0 to 13, which fit easily in a long; for example,
    /// DisplayOrder | ClickType = 2 | 8 = 10.
    /// </summary>
    [Flags]
    public enum enColValueMessage : long
    {
        None = 0,
        ValueMessageID = 1L << 0,
        DisplayOrder = 1L << 1,
        BodyMessageTypeID = 1L << 2,
        ClickType = 1L << 3,
        ControlType = 1L << 4,
        DelayAfterSeconds = 1L << 5,
        DelayAfterTimes = 1L << 6,
        IconImageIndex = 1L << 7,
        IconImageType = 1L << 8,
        InputPrefix = 1L << 9,
        PersistentPrefix = 1L << 10,
        SleepTimeAfter = 1L << 11,
        TitleMessageTypeID = 1L << 12,
        ValueMessageLiteralID = 1L << 13,
    }
}
