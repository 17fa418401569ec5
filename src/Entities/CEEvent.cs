/*
 * An event with a name, a code, an optional user and optional start and end dates, plus nested
 * lists of linked activities, key opinion leaders, platforms and repository resources. The flags
 * enum covers only the six scalar properties, and none is zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEvent : CEntityBase
    {
        public int EventID { get; set; }
        public CEActivityEvents Activities { get; set; }
        public CEKeyOpinionLeaderEvents KeyOpinionLeaders { get; set; }
        public CEEventPlatforms Platforms { get; set; }
        public CERepositoryResourceEvents Resources { get; set; }
        public int? UserID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class CEEvents : List<CEEvent> { }

    [Flags]
    public enum enColEvent : long
    {
        none = 0,
        EventID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
        Code = 1L << 3,
        StartDate = 1L << 4,
        EndDate = 1L << 5,
    }
}
