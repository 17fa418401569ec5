/*
 * Adds a scenario section to a classification-and-scenario-group link. The _JSON subtype adds an
 * EditType typed as EntityType, and a list type and a flags enum with one bit per property follow,
 * with Empty and SELECT_FIELDS_ALL both zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorScenarioGroupSectionContent : CEntityBase
    {
        public int ClassificationID { get; set; }
        public int ScenarioGroupID { get; set; }
        public int ScenarioSectionID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorScenarioGroupSectionContent_JSON : CEEditorScenarioGroupSectionContent
    {
        public EntityType EditType { get; set; }
    }

    public class CEEditorScenarioGroupSectionContents : List<CEEditorScenarioGroupSectionContent> { }

    [Flags]
    public enum enColEditorScenarioGroupSectionContent : long
    {
        Empty = 0,
        SELECT_FIELDS_ALL = 0,
        ClassificationID = 1L << 0,
        ScenarioGroupID = 1L << 1,
        ScenarioSectionID = 1L << 2,
        Name = 1L << 3,
    }
}
