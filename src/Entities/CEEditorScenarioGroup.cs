/*
 * A scenario group with a name, an optional category and nested lists of its group contents and
 * section contents. The flags enum gives bits only to GroupID, CategoryID and Name, and NONE is
 * zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorScenarioGroup : CEntityBase
    {
        public int GroupID { get; set; }
        public CEEditorScenarioGroupContents ScenarioGroupContents { get; set; }
        public CEEditorScenarioGroupSectionContents ScenarioGroupSectionContents { get; set; }
        public int? CategoryID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorScenarioGroups : List<CEEditorScenarioGroup> { }

    [Flags]
    public enum enColEditorScenarioGroup : long
    {
        NONE = 0,
        GroupID = 1L << 0,
        CategoryID = 1L << 1,
        Name = 1L << 2,
    }
}
