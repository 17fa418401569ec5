/*
 * Links an editor criteria to an editor group with a display order and a name. The _JSON subtype
 * can also carry a whole CEEditorCriteria, and a list type and a flags enum with one bit per
 * property, None being zero, go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorGroupCriteria : CEntityBase
    {
        public int EditorGroupID { get; set; }
        public int EditorCriteriaID { get; set; }
        public int DisplayOrder { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorGroupCriteria_JSON : CEEditorGroupCriteria
    {
        public CEEditorCriteria TempEditorCriteriaItem { get; set; }
    }

    public class CEEditorGroupCriterias : List<CEEditorGroupCriteria> { }

    [Flags]
    public enum enColEditorGroupCriteria : long
    {
        None = 0,
        EditorGroupID = 1L << 0,
        EditorCriteriaID = 1L << 1,
        DisplayOrder = 1L << 2,
        Name = 1L << 3,
    }
}
