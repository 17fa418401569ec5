/*
 * Records an item ID for a user and an entity type under a FilterID that is a string, not an int.
 * A list type and a flags enum with one bit per property and no zero-named member go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorTempUserFilterValue : CEntityBase
    {
        public string FilterID { get; set; }
        public int UserID { get; set; }
        public int EntityTypeID { get; set; }
        public int ItemID { get; set; }
    }

    public class CEEditorTempUserFilterValues : List<CEEditorTempUserFilterValue> { }

    [Flags]
    public enum enColEditorTempUserFilterValue : long
    {
        FilterID = 1L << 0,
        UserID = 1L << 1,
        EntityTypeID = 1L << 2,
        ItemID = 1L << 3,
    }
}
