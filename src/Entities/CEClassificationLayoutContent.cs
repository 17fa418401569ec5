/*
 * Links a classification, a component and a layout type under a name, with a named list of such
 * rows and a flags enum whose zero member is _undefined and whose other members each hold one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassificationLayoutContent : CEntityBase
    {
        public int ClassificationID { get; set; }
        public int ComponentID { get; set; }
        public int LayoutTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEClassificationLayoutContents : List<CEClassificationLayoutContent> { }

    [Flags]
    public enum enColClassificationLayoutContent : long
    {
        _undefined = 0,
        ClassificationID = 1L << 0,
        ComponentID = 1L << 1,
        LayoutTypeID = 1L << 2,
        Name = 1L << 3,
    }
}
