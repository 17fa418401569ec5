/*
 * A section of a presentation version with an internal name, a display name, an order number and
 * an array of its subsections. A list type and a flags enum with NONE as zero go with it, and the
 * array has no bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalSection : CEntityBase
    {
        public int SectionID { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public int OrderNo { get; set; }
        public CEExternalSubsection[] Subsections { get; set; }
        public int PresentationVersionID { get; set; }
    }

    public class CEExternalSections : List<CEExternalSection> { }

    [Flags]
    public enum enColExternalSection : long
    {
        NONE = 0,
        SectionID = 1L << 0,
        DisplayName = 1L << 1,
        Name = 1L << 2,
        OrderNo = 1L << 3,
        PresentationVersionID = 1L << 4,
    }
}
