/*
 * Holds one content state as an ID and a name, with a named list and a flags enum whose zero
 * member is named Null.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEContentState : CEntityBase
    {
        public int ContentStateID { get; set; }
        public string Name { get; set; }
    }

    public class CEContentStates : List<CEContentState> { }

    [Flags]
    public enum enColContentState : long
    {
        Null = 0,
        ContentStateID = 1L << 0,
        Name = 1L << 1,
    }
}
