/*
 * Ties a classification to a scenario group, with a name. The _JSON subtype nests an array of
 * section-content rows, and a list type and a flags enum go with it, with Empty and
 * SELECT_FIELDS_ALL both zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorScenarioGroupContent : CEntityBase
    {
        public int ClassificationID { get; set; }
        public int ScenarioGroupID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorScenarioGroupContent_JSON : CEEditorScenarioGroupContent
    {
        public CEEditorScenarioGroupSectionContent_JSON[] SectionContents { get; set; }
    }

    public class CEEditorScenarioGroupContents : List<CEEditorScenarioGroupContent> { }

    [Flags]
    public enum enColEditorScenarioGroupContent : long
    {
        Empty = 0,
        SELECT_FIELDS_ALL = 0,
        ClassificationID = 1L << 0,
        ScenarioGroupID = 1L << 1,
        Name = 1L << 2,
    }
}
