/*
 * A named version of a presentation that holds arrays of its sections and of its
 * section-subsection rows. The flags enum gives bits only to its three scalar properties and has
 * no zero-named member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalPresentationVersion : CEntityBase
    {
        public int VersionID { get; set; }
        public CEExternalSection[] Sections { get; set; }
        public CEExternalSectionSubsection[] SectionSubsections { get; set; }
        public int PresentationID { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalPresentationVersions : List<CEExternalPresentationVersion> { }

    [Flags]
    public enum enColExternalPresentationVersion : long
    {
        VersionID = 1L << 0,
        PresentationID = 1L << 1,
        Name = 1L << 2,
    }
}
