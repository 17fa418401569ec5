/*
 * Holds one offline sync token owned by a user. A List subclass holds a set of tokens, and in the
 * flags enum None is 0 and each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEOfflineSyncToken : CEntityBase
    {
        public int TokenID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CEOfflineSyncTokens : List<CEOfflineSyncToken> { }

    [Flags]
    public enum enColOfflineSyncToken : long
    {
        None = 0,
        TokenID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
    }
}
