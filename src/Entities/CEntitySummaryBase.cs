using System;
using System.Collections.Generic;

namespace Base.Business.Entities
{
    /// <summary>One row of the key opinion leader summary view: a key opinion leader, an event or an activity.</summary>
    public class CEntitySummaryBase
    {
        /// <summary>"KeyOpinionLeader", "Event" or "Activity".</summary>
        public string EntityType { get; set; }
        public int EntityID { get; set; }
        public string Name { get; set; }
        /// <summary>The user who administers the row: the event's or activity's user, the key opinion leader's company user.</summary>
        public int? UserID { get; set; }
    }

    public class CEntitySummaryBases : List<CEntitySummaryBase> { }
}
