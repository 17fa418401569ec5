/*
 * An ID-and-name lookup for token types, with a list type and a flags enum whose _NotSet_ is zero
 * and in which each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalTokenType : CEntityBase
    {
        public int TokenTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalTokenTypes : List<CEExternalTokenType> { }

    [Flags]
    public enum enColExternalTokenType : long
    {
        _NotSet_ = 0,
        TokenTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
