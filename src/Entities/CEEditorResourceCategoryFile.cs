/*
 * Places a resource in a category at a display order, with a name. It can hold a list of further
 * category-file rows that it references, and a list type holds many rows.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResourceCategoryFile : CEntityBase
    {
        // Request flags read by the service on this call: fields, so they are not stored as columns.
        public bool IsSaveReferenceList;

        public int CategoryID { get; set; }
        public int ResourceID { get; set; }
        public int DisplayOrder { get; set; }
        public CEEditorResourceCategoryFiles ReferencedResourceCategoryFiles { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorResourceCategoryFiles : List<CEEditorResourceCategoryFile> { }

    [Flags]
    public enum enColEditorResourceCategoryFile : long
    {
        /// <summary>
        /// None, SELECT_FIELDS_FILE2CATEGORY and mAdded are all zero, so each is the empty mask and
        /// they compare equal.
        /// </summary>
        None = 0,
        SELECT_FIELDS_FILE2CATEGORY = 0,
        mAdded = 0,
        CategoryID = 1L << 0,
        ResourceID = 1L << 1,
        DisplayOrder = 1L << 2,
        Name = 1L << 3,
    }
}
