/*
 * Holds one component with its ID, name and an optional LinkEditorForeignTypeID, along with a
 * named list and a flags enum that has UNSORTED as zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEComponent : CEntityBase
    {
        public int ComponentID { get; set; }
        /// <summary>
        /// Nullable, unlike ComponentID, so an absent value stays distinct from zero.
        /// </summary>
        public int? LinkEditorForeignTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEComponents : List<CEComponent> { }

    [Flags]
    public enum enColComponent : long
    {
        UNSORTED = 0,
        ComponentID = 1L << 0,
        LinkEditorForeignTypeID = 1L << 1,
        Name = 1L << 2,
    }
}
