/*
 * Represents a resource category with a display order, a name and nested lists of components,
 * category files, resources, files and referenced categories. A list type goes with it, and the
 * flags enum gives bits only to the three scalar properties.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResourceCategory : CEntityBase
    {
        // Request flags read by the service on this call: fields, so they are not stored as columns.
        public bool IsSaveReferenceList;

        public int CategoryID { get; set; }
        public int DisplayOrder { get; set; }
        public CEEditorResourceCategoryComponents EditorResourceCategoryComponents { get; set; }
        public CEEditorResourceCategoryFiles EditorResourceCategoryFiles { get; set; }
        public CEEditorResources EditorResources { get; set; }
        public CEFiles FileList { get; set; }
        /// <summary>
        /// This list holds the category's own type, so one category can carry other categories
        /// inside it.
        /// </summary>
        public CEEditorResourceCategorys ReferencedResourceCategorys { get; set; }
        public string CategoryName { get; set; }
    }

    public class CEEditorResourceCategorys : List<CEEditorResourceCategory> { }

    [Flags]
    public enum enColEditorResourceCategory : long
    {
        CategoryID = 1L << 0,
        DisplayOrder = 1L << 1,
        CategoryName = 1L << 2,
    }
}
