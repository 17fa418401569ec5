/*
 * Describes one event linked to a key opinion leader, placed by Order, with a List subclass for a
 * set of them and a flags enum that has one bit per property.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeaderEvent : CEntityBase
    {
        public int KeyOpinionLeaderID { get; set; }
        public int EventID { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaderEvents : List<CEKeyOpinionLeaderEvent> { }

    [Flags]
    public enum enColKeyOpinionLeaderEvent : long
    {
        /// <summary>
        /// ALL, None and PrimaryKey are the same value, 0, so they all name the empty combination
        /// and cannot be told apart.
        /// </summary>
        ALL = 0,
        None = 0,
        PrimaryKey = 0,
        KeyOpinionLeaderID = 1L << 0,
        EventID = 1L << 1,
        Order = 1L << 2,
        Name = 1L << 3,
    }
}
