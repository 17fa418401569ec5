/*
 * Describes one comment a user made on a key opinion leader. A List subclass holds a set of them,
 * and in the flags enum None is the empty set and each property has one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeaderComment : CEntityBase
    {
        public int CommentID { get; set; }
        public int KeyOpinionLeaderID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaderComments : List<CEKeyOpinionLeaderComment> { }

    [Flags]
    public enum enColKeyOpinionLeaderComment : long
    {
        None = 0,
        CommentID = 1L << 0,
        KeyOpinionLeaderID = 1L << 1,
        UserID = 1L << 2,
        Name = 1L << 3,
    }
}
