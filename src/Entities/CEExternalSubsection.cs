/*
 * A named subsection within a section, with a list type and a flags enum in which NONE is zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalSubsection : CEntityBase
    {
        public int SubsectionID { get; set; }
        public int SectionID { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalSubsections : List<CEExternalSubsection> { }

    [Flags]
    public enum enColExternalSubsection : long
    {
        NONE = 0,
        SubsectionID = 1L << 0,
        SectionID = 1L << 1,
        Name = 1L << 2,
        /// <summary>
        /// This alias has the same bit as SectionID, which is 2, so both names are one value and
        /// ToString may print either.
        /// </summary>
        Catalog_Section_ID = SectionID,
    }
}
