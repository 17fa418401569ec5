/*
 * An ID-and-name lookup for subsection types, with a list type and a flags enum where NONE is zero
 * and each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalSubsectionType : CEntityBase
    {
        public int SubsectionTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalSubsectionTypes : List<CEExternalSubsectionType> { }

    [Flags]
    public enum enColExternalSubsectionType : long
    {
        NONE = 0,
        SubsectionTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
