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
        public int DocumentTypeID { get; set; }
        public bool CanAdmin { get; set; }
        public int RepositoryResourceActivityID { get; set; }
        public string ResourceTypesActivity { get; set; }
    }

    public class CERepositoryResourceActivitys : List<CERepositoryResourceActivity> { }

    [Flags]
    public enum enColRepositoryResourceActivity : long
    {
        ResourceID = 1L << 0,
        ActivityID = 1L << 1,
        DocumentTypeID = 1L << 2,
        CanAdmin = 1L << 3,
        RepositoryResourceActivityID = 1L << 4,
        ResourceTypesActivity = 1L << 5,
    }
}
