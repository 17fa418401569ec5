/*
 * Holds one content item with its type, editor group, parent and statement IDs; the _JSON subclass
 * adds TempContentID and a test for it, and the flags enum names only the base class's properties.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEContent : CEntityBase
    {
        public int ContentID { get; set; }
        public int ContentTypeID { get; set; }
        public int EditorGroupID { get; set; }
        public int ParentContentID { get; set; }
        public int StatementID { get; set; }
        public string Name { get; set; }
    }

    public class CEContent_JSON : CEContent
    {
        public int TempContentID { get; set; }

        /// <summary>Whether the content carries the temp ID by which rows of the same request refer to it.</summary>
        public bool HasTempID()
        {
            // Any nonzero value counts, negatives included: TempContentID -2 gives true and 0
            // gives false, and 0 is also the value of a fresh instance.
            return TempContentID != 0;
        }
    }

    public class CEContents : List<CEContent> { }

    [Flags]
    public enum enColContent : long
    {
        Unspecified = 0,
        ContentID = 1L << 0,
        ContentTypeID = 1L << 1,
        EditorGroupID = 1L << 2,
        ParentContentID = 1L << 3,
        StatementID = 1L << 4,
        Name = 1L << 5,
    }
}
