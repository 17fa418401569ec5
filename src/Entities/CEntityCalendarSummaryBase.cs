using System;
using System.Collections.Generic;

namespace Base.Business.Entities
{
    /// <summary>
    /// One entry of the key opinion leader calendar view: an event, an activity, or a key opinion leader's part in
    /// one of them (with that event's or activity's dates).
    /// </summary>
    public class CEntityCalendarSummaryBase
    {
        /// <summary>"KeyOpinionLeader", "Event" or "Activity".</summary>
        public string EntityType { get; set; }
        public int EntityID { get; set; }
        public string Name { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class CEntityCalendarSummaryBases : List<CEntityCalendarSummaryBase> { }
}
