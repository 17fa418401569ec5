/*
 * Names one model entity type by its integer ID. The List subclass holds several, and the flags
 * enum gives ID and Name one bit each, with Undefined as 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelEntityType : CEntityBase
    {
        public int ModelEntityTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEModelEntityTypes : List<CEModelEntityType> { }

    [Flags]
    public enum enColModelEntityType : long
    {
        Undefined = 0,
        ModelEntityTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
