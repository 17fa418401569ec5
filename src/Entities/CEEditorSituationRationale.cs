/*
 * Links a rationale to a situation, with an override sort order, platform and portfolio category
 * IDs, a portfolio purpose ID and a name. The _JSON subtype carries the whole rationale row. A
 * list type and a flags enum with seven property bits go with it, None being zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorSituationRationale : CEntityBase
    {
        // Request flags read by the service on this call: fields, so they are not stored as columns.
        public bool IsSaveReferenceList;

        public int SituationID { get; set; }
        public int RationaleID { get; set; }
        /// <summary>
        /// This list holds the link's own type, so links can carry further links inside them.
        /// </summary>
        public CEEditorSituationRationales ReferencedRationales { get; set; }
        public int OverrideSortOrder { get; set; }
        public int PlatformCategoryID { get; set; }
        public int PortfolioCategoryID { get; set; }
        public int PortfolioPurposeID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorSituationRationale_JSON : CEEditorSituationRationale
    {
        public CEEditorRationale RationaleItem { get; set; }
    }

    public class CEEditorSituationRationales : List<CEEditorSituationRationale> { }

    [Flags]
    public enum enColEditorSituationRationale : long
    {
        None = 0,
        SituationID = 1L << 0,
        RationaleID = 1L << 1,
        OverrideSortOrder = 1L << 2,
        PlatformCategoryID = 1L << 3,
        PortfolioCategoryID = 1L << 4,
        PortfolioPurposeID = 1L << 5,
        Name = 1L << 6,
    }
}
