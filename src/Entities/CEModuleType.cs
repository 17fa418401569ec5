/*
 * Names one module type by ID. The List subclass holds many, and the flags enum, with Unknown as
 * 0, gives ID and Name a bit each.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModuleType : CEntityBase
    {
        public int ModuleTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEModuleTypes : List<CEModuleType> { }

    [Flags]
    public enum enColModuleType : long
    {
        Unknown = 0,
        ModuleTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
