/*
 * Links an editor group to a content item under a parent content, with a state and a name. The
 * _JSON subtype adds the content item itself, an edit type and temporary IDs, and HasTempContentID
 * separates rows that only have a temporary ID from rows that have a real ContentID.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorGroupContent : CEntityBase
    {
        public int EditorGroupID { get; set; }
        public int ParentContentID { get; set; }
        public int ContentID { get; set; }
        public int ContentStateID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorGroupContent_JSON : CEEditorGroupContent
    {
        public CEContent ContentItem { get; set; }
        public int EditType { get; set; }
        public int TempContentID { get; set; }
        public int TempParentContentID { get; set; }

        /// <summary>Whether the row points at a content created in the same request (a temp ID and no real ID yet).</summary>
        public bool HasTempContentID()
        {
            // Both parts must hold: for example, TempContentID -3 with ContentID 0 gives true, but
            // once ContentID is 57 it gives false, and TempContentID 0 always gives false.
            return TempContentID != 0 && ContentID <= 0;
        }
    }

    public class CEEditorGroupContents : List<CEEditorGroupContent> { }

    [Flags]
    public enum enColEditorGroupContent : long
    {
        /// <summary>
        /// All and _NotSet are both zero, so they are one value with no bits set and compare equal.
        /// </summary>
        All = 0,
        _NotSet = 0,
        EditorGroupID = 1L << 0,
        ParentContentID = 1L << 1,
        ContentID = 1L << 2,
        ContentStateID = 1L << 3,
        Name = 1L << 4,
    }
}
