using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorSituation : CEntityBase
    {
        public int SituationID { get; set; }
        public bool IsCascadeDeleteRationale { get; set; }
        public bool IsSaveReferenceList { get; set; }
        public CEEditorRationales RationaleList { get; set; }
        public CEEditorSituations ReferencedSituations { get; set; }
        public CEEditorSituationRationales SituationRationales { get; set; }
        public int ClassificationID { get; set; }
        public int ScenarioGroupID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorSituations : List<CEEditorSituation> { }

    [Flags]
    public enum enColEditorSituation : long
    {
        SituationID = 1L << 0,
        IsCascadeDeleteRationale = 1L << 1,
        IsSaveReferenceList = 1L << 2,
        ClassificationID = 1L << 3,
        ScenarioGroupID = 1L << 4,
        Name = 1L << 5,
        Situation_ID = SituationID,
    }
}
