/*
 * Carries one link between an activity and an event, with both names, together with its list type
 * and a flags enum with one bit for each of the four properties.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEActivityEvent : CEntityBase
    {
        public int ActivityID { get; set; }
        public int EventID { get; set; }
        public string ActivityName { get; set; }
        public string EventName { get; set; }
    }

    public class CEActivityEvents : List<CEActivityEvent> { }

    /// <summary>
    /// NoColumnSpecified is zero, the value with no bit set.
    /// </summary>
    [Flags]
    public enum enColActivityEvent : long
    {
        NoColumnSpecified = 0,
        ActivityID = 1L << 0,
        EventID = 1L << 1,
        ActivityName = 1L << 2,
        EventName = 1L << 3,
    }
}
