/*
 * A scenario section with an ID, a name and an IsEditable flag, plus a list type and a flags enum
 * in which NONE is zero and each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorScenarioSection : CEntityBase
    {
        public int SectionID { get; set; }
        public bool IsEditable { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorScenarioSections : List<CEEditorScenarioSection> { }

    [Flags]
    public enum enColEditorScenarioSection : long
    {
        NONE = 0,
        SectionID = 1L << 0,
        IsEditable = 1L << 1,
        Name = 1L << 2,
    }
}
