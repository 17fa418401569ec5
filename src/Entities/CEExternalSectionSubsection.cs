/*
 * Places a subsection in a section at an order number, with a display name and an optional
 * subsection type. A list type goes with it, and a flags enum in which NONE is zero gives each of
 * the five properties one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalSectionSubsection : CEntityBase
    {
        public int SectionID { get; set; }
        public int SubsectionID { get; set; }
        public int OrderNo { get; set; }
        public string SubsectionDisplayName { get; set; }
        public int? SubsectionTypeID { get; set; }
    }

    public class CEExternalSectionSubsections : List<CEExternalSectionSubsection> { }

    [Flags]
    public enum enColExternalSectionSubsection : long
    {
        NONE = 0,
        SectionID = 1L << 0,
        SubsectionID = 1L << 1,
        OrderNo = 1L << 2,
        SubsectionDisplayName = 1L << 3,
        SubsectionTypeID = 1L << 4,
    }
}
