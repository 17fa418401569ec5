/*
 * Ties a rationale to a platform and a situation, with per-platform overrides for priority and for
 * hiding a chart, plus PSID1. A list type and a flags enum go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorRationalePlatform : CEntityBase
    {
        public int RationaleID { get; set; }
        public int PlatformID { get; set; }
        public bool OverrideHideChart { get; set; }
        public int OverridePriority { get; set; }
        public string PSID1 { get; set; }
        public int SituationID { get; set; }
    }

    public class CEEditorRationalePlatforms : List<CEEditorRationalePlatform> { }

    [Flags]
    public enum enColEditorRationalePlatform : long
    {
        None = 0,
        RationaleID = 1L << 0,
        PlatformID = 1L << 1,
        OverrideHideChart = 1L << 2,
        OverridePriority = 1L << 3,
        PSID1 = 1L << 4,
        SituationID = 1L << 5,
        /// <summary>
        /// This alias has the same bit as PSID1, which is 16, so both names give one value.
        /// </summary>
        PS_ID_1 = PSID1,
    }
}
