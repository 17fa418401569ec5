/*
 * A presentation with an active flag and a name, with a list type for many of them and a flags
 * enum in which NoSortOrder is zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalPresentation : CEntityBase
    {
        public int PresentationID { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalPresentations : List<CEExternalPresentation> { }

    [Flags]
    public enum enColExternalPresentation : long
    {
        NoSortOrder = 0,
        PresentationID = 1L << 0,
        IsActive = 1L << 1,
        Name = 1L << 2,
    }
}
