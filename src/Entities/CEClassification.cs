/*
 * Holds one classification as an ID and a name, with a named list and a flags enum of one bit per
 * property, none of them zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassification : CEntityBase
    {
        public int ClassificationID { get; set; }
        public string Name { get; set; }
    }

    public class CEClassifications : List<CEClassification> { }

    [Flags]
    public enum enColClassification : long
    {
        ClassificationID = 1L << 0,
        Name = 1L << 1,
    }
}
