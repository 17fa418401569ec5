/*
 * Links an activity to a repository resource, with its own RepositoryResourceActivityID and a
 * ResourceTypesActivity string. CERepositoryResource holds these in ResourceActivities, and the
 * flags enum gives each property a bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourceActivity : CEntityBase
    {
        public int ResourceID { get; set; }
        public int ActivityID { get; set; }
        public int RepositoryResourceActivityID { get; set; }
        public string ResourceTypesActivity { get; set; }
    }

    public class CERepositoryResourceActivitys : List<CERepositoryResourceActivity> { }

    [Flags]
    public enum enColRepositoryResourceActivity : long
    {
        ResourceID = 1L << 0,
        ActivityID = 1L << 1,
        RepositoryResourceActivityID = 1L << 2,
        ResourceTypesActivity = 1L << 3,
    }
}
