/*
 * Names one share type by a short ID, the same type as ShareTypeID on CEModelScenario, with a List
 * subclass and a flags enum that has no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEShareType : CEntityBase
    {
        public short ShareTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEShareTypes : List<CEShareType> { }

    [Flags]
    public enum enColShareType : long
    {
        ShareTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
