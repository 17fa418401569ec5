/*
 * Links a platform to an editor criteria with its own row ID and a name;
 * CEEditorCriteria.EditorCriteriaPlatforms holds these, and the flags enum has no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorCriteriaPlatform : CEntityBase
    {
        public int EditorCriteriaID { get; set; }
        public int PlatformID { get; set; }
        public int EditorCriteriaPlatformID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorCriteriaPlatforms : List<CEEditorCriteriaPlatform> { }

    [Flags]
    public enum enColEditorCriteriaPlatform : long
    {
        EditorCriteriaID = 1L << 0,
        PlatformID = 1L << 1,
        EditorCriteriaPlatformID = 1L << 2,
        Name = 1L << 3,
    }
}
