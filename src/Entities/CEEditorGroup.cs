/*
 * Describes an editor group: its IDs, its name and nested lists of content sections and group
 * contents. The _JSON subtype adds arrays of content, group-content and criteria rows and a
 * RestrictParentContentID. The flags enum gives a bit only to the scalar properties, so sets of
 * them combine with OR.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorGroup : CEntityBase
    {
        public int EditorGroupID { get; set; }
        public CEContents ContentSections { get; set; }
        public CEEditorGroupContents GroupContents { get; set; }
        public int ClassificationPlatformID { get; set; }
        public int ComponentID { get; set; }
        /// <summary>
        /// Unlike the other IDs here this is nullable, so a group can have no foreign type at all.
        /// </summary>
        public int? EditorForeignTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorGroup_JSON : CEEditorGroup
    {
        public CEContent_JSON[] ContentList { get; set; }
        public CEEditorGroupContent_JSON[] EditorGroupContentList { get; set; }
        public CEEditorGroupCriteria_JSON[] EditorGroupCriteriaList { get; set; }
        public int RestrictParentContentID { get; set; }
    }

    public class CEEditorGroups : List<CEEditorGroup> { }

    [Flags]
    public enum enColEditorGroup : long
    {
        _NotSet = 0,
        EditorGroupID = 1L << 0,
        ClassificationPlatformID = 1L << 1,
        ComponentID = 1L << 2,
        EditorForeignTypeID = 1L << 3,
        Name = 1L << 4,
    }
}
