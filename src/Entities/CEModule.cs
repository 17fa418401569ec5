/*
 * Holds one module with its integer module type ID and a name. It comes with a List subclass and a
 * flags enum that has no zero member, so 0 has no name here.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModule : CEntityBase
    {
        public int ModuleID { get; set; }
        public int ModuleTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEModules : List<CEModule> { }

    [Flags]
    public enum enColModule : long
    {
        ModuleID = 1L << 0,
        ModuleTypeID = 1L << 1,
        Name = 1L << 2,
    }
}
