/*
 * Holds a rationale's text, colours, block type, situation and version, with a nested list of its
 * platform rows. The flags enum covers only the scalar properties and has no zero-named member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorRationale : CEntityBase
    {
        public int RationaleID { get; set; }
        public CEEditorRationalePlatforms RationalePlatforms { get; set; }
        public string BackgroundColor { get; set; }
        public int BlockTypeID { get; set; }
        public string HighlightColor { get; set; }
        public int SituationID { get; set; }
        public string Text { get; set; }
        public int Version { get; set; }
    }

    public class CEEditorRationales : List<CEEditorRationale> { }

    [Flags]
    public enum enColEditorRationale : long
    {
        RationaleID = 1L << 0,
        BackgroundColor = 1L << 1,
        BlockTypeID = 1L << 2,
        HighlightColor = 1L << 3,
        SituationID = 1L << 4,
        Text = 1L << 5,
        Version = 1L << 6,
        /// <summary>
        /// This alias has the same bit as RationaleID, which is 1, so the two names are one value
        /// and ToString may print either of them.
        /// </summary>
        Rationale_ID = RationaleID,
    }
}
