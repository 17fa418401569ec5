/*
 * Links a study to a repository resource. CEStudy holds a single one in StudyResource rather than
 * a list, though the List subclass is declared here, and the flags enum has NONE as 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourceStudy : CEntityBase
    {
        public int StudyID { get; set; }
        public int ResourceID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryResourceStudys : List<CERepositoryResourceStudy> { }

    [Flags]
    public enum enColRepositoryResourceStudy : long
    {
        NONE = 0,
        StudyID = 1L << 0,
        ResourceID = 1L << 1,
        Name = 1L << 2,
    }
}
