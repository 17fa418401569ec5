/*
 * Links a resource category to a component, with a name. In the flags enum, None and xx are both
 * zero, and Component_ID is an alias for ComponentID's bit 2.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResourceCategoryComponent : CEntityBase
    {
        public int CategoryID { get; set; }
        public int ComponentID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorResourceCategoryComponents : List<CEEditorResourceCategoryComponent> { }

    [Flags]
    public enum enColEditorResourceCategoryComponent : long
    {
        None = 0,
        xx = 0,
        CategoryID = 1L << 0,
        ComponentID = 1L << 1,
        Name = 1L << 2,
        Component_ID = ComponentID,
    }
}
