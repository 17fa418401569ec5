/*
 * Links a key opinion leader to a repository resource, and both CERepositoryResource and
 * CEKeyOpinionLeader hold lists of these. ALL, None and PrimaryKey in the flags enum all equal 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourceKeyOpinionLeader : CEntityBase
    {
        public int ResourceID { get; set; }
        public int KeyOpinionLeaderID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryResourceKeyOpinionLeaders : List<CERepositoryResourceKeyOpinionLeader> { }

    [Flags]
    public enum enColRepositoryResourceKeyOpinionLeader : long
    {
        ALL = 0,
        None = 0,
        PrimaryKey = 0,
        ResourceID = 1L << 0,
        KeyOpinionLeaderID = 1L << 1,
        Name = 1L << 2,
    }
}
