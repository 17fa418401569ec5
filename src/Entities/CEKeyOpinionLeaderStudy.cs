/*
 * Links a study to a key opinion leader. CEStudy holds these in StudyKeyOpinionLeaders through the
 * List subclass, and in the flags enum All and None both equal 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeaderStudy : CEntityBase
    {
        public int KeyOpinionLeaderID { get; set; }
        public int StudyID { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaderStudys : List<CEKeyOpinionLeaderStudy> { }

    [Flags]
    public enum enColKeyOpinionLeaderStudy : long
    {
        All = 0,
        None = 0,
        KeyOpinionLeaderID = 1L << 0,
        StudyID = 1L << 1,
        Name = 1L << 2,
    }
}
