/*
 * A named token of a given type, with a Criteria string. A list type and a flags enum go with it,
 * where Null is zero and each of the four properties has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalToken : CEntityBase
    {
        public int TokenID { get; set; }
        public int TokenTypeID { get; set; }
        public string Name { get; set; }
        public string Criteria { get; set; }
    }

    public class CEExternalTokens : List<CEExternalToken> { }

    [Flags]
    public enum enColExternalToken : long
    {
        Null = 0,
        TokenID = 1L << 0,
        TokenTypeID = 1L << 1,
        Name = 1L << 2,
        Criteria = 1L << 3,
    }
}
