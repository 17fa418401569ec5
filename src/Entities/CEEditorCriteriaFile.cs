/*
 * Links a file to an editor criteria with its own row ID, a display order, a display order type
 * and a name; the _JSON subclass adds a CEFile in TempFileItem.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorCriteriaFile : CEntityBase
    {
        public int EditorCriteriaID { get; set; }
        public int FileID { get; set; }
        public int DisplayOrder { get; set; }
        public int DisplayOrderType { get; set; }
        public int EditorCriteriaFileID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorCriteriaFile_JSON : CEEditorCriteriaFile
    {
        public CEFile TempFileItem { get; set; }
    }

    public class CEEditorCriteriaFiles : List<CEEditorCriteriaFile> { }

    /// <summary>
    /// DefaultSortColumn is zero, and each other member holds one bit in the order the properties
    /// are declared.
    /// </summary>
    [Flags]
    public enum enColEditorCriteriaFile : long
    {
        DefaultSortColumn = 0,
        EditorCriteriaID = 1L << 0,
        FileID = 1L << 1,
        DisplayOrder = 1L << 2,
        DisplayOrderType = 1L << 3,
        EditorCriteriaFileID = 1L << 4,
        Name = 1L << 5,
    }
}
