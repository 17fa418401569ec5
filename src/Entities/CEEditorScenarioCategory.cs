/*
 * A scenario category with a name and a reference component that is nullable, so none need be set.
 * A list type and a flags enum with one bit per property go with it.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorScenarioCategory : CEntityBase
    {
        public int CategoryID { get; set; }
        public int? ReferenceComponentID { get; set; }
        public string CategoryName { get; set; }
    }

    public class CEEditorScenarioCategorys : List<CEEditorScenarioCategory> { }

    [Flags]
    public enum enColEditorScenarioCategory : long
    {
        CategoryID = 1L << 0,
        ReferenceComponentID = 1L << 1,
        CategoryName = 1L << 2,
    }
}
