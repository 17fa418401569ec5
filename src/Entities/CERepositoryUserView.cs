/*
 * Holds one named view owned by a user, with a List subclass and a flags enum that gives ViewID,
 * UserID and Name one bit each and has no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryUserView : CEntityBase
    {
        public int ViewID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryUserViews : List<CERepositoryUserView> { }

    [Flags]
    public enum enColRepositoryUserView : long
    {
        ViewID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
    }
}
