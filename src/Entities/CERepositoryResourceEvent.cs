/*
 * Links an event to a repository resource, with its own RepositoryResourceEventID and a
 * ResourceTypesEvent string. CERepositoryResource holds these in ResourceEvents, and the flags
 * enum gives each property a bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourceEvent : CEntityBase
    {
        public int ResourceID { get; set; }
        public int EventID { get; set; }
        public int RepositoryResourceEventID { get; set; }
        public string ResourceTypesEvent { get; set; }
    }

    public class CERepositoryResourceEvents : List<CERepositoryResourceEvent> { }

    [Flags]
    public enum enColRepositoryResourceEvent : long
    {
        ResourceID = 1L << 0,
        EventID = 1L << 1,
        RepositoryResourceEventID = 1L << 2,
        ResourceTypesEvent = 1L << 3,
    }
}
