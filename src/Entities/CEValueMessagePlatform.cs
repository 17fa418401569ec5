/*
 * Defines the record that links a value message to a platform under its own
 * ValueMessagePlatformID, a list type of such records, and a flags enum of its columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEValueMessagePlatform : CEntityBase
    {
        public int ValueMessageID { get; set; }
        public int PlatformID { get; set; }
        public int ValueMessagePlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEValueMessagePlatforms : List<CEValueMessagePlatform> { }

    [Flags]
    public enum enColValueMessagePlatform : long
    {
        /// <summary>
        /// NoColumn is 0, with no bit set.
        /// </summary>
        NoColumn = 0,
        ValueMessageID = 1L << 0,
        PlatformID = 1L << 1,
        ValueMessagePlatformID = 1L << 2,
        Name = 1L << 3,
    }
}
