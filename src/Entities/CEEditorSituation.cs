/*
 * A situation under a classification and a scenario group, carrying nested lists of rationales,
 * situation-rationale links and referenced situations. A list type holds many situations, and the
 * flags enum gives bits to the four scalar properties plus one alias.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorSituation : CEntityBase
    {
        // Request flags read by the service on this call: fields, so they are not stored as columns.
        public bool IsSaveReferenceList;
        public bool IsCascadeDeleteRationale;

        public int SituationID { get; set; }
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
        ClassificationID = 1L << 1,
        ScenarioGroupID = 1L << 2,
        Name = 1L << 3,
        /// <summary>
        /// This alias has the same bit as SituationID, which is 1, so both names are one value.
        /// </summary>
        Situation_ID = SituationID,
    }
}
