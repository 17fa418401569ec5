/*
 * Holds one model property, keyed by an integer ID but tied to its model by a string ModelID. The
 * flags enum gives each of the two one bit, with _NotSet_ as 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelProperty : CEntityBase
    {
        public int ModelPropertyID { get; set; }
        public string ModelID { get; set; }
    }

    public class CEModelPropertys : List<CEModelProperty> { }

    [Flags]
    public enum enColModelProperty : long
    {
        _NotSet_ = 0,
        ModelPropertyID = 1L << 0,
        ModelID = 1L << 1,
    }
}
