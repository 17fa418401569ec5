/*
 * Describes one activity attached to a key opinion leader, placed by Order. A List subclass holds
 * a set of them, and a flags enum gives each of the four properties its own bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeaderActivity : CEntityBase
    {
        public int KeyOpinionLeaderID { get; set; }
        public int ActivityID { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaderActivitys : List<CEKeyOpinionLeaderActivity> { }

    [Flags]
    public enum enColKeyOpinionLeaderActivity : long
    {
        ALL = 0,
        None = 0,
        PrimaryKey = 0,
        KeyOpinionLeaderID = 1L << 0,
        ActivityID = 1L << 1,
        Order = 1L << 2,
        Name = 1L << 3,
    }
}
