/*
 * Links a statement to a repository resource. CEStatement holds these in StatementResources, and
 * the flags enum, with None as 0, gives each of the three properties one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResourceStatement : CEntityBase
    {
        public int ResourceID { get; set; }
        public int StatementID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryResourceStatements : List<CERepositoryResourceStatement> { }

    [Flags]
    public enum enColRepositoryResourceStatement : long
    {
        None = 0,
        ResourceID = 1L << 0,
        StatementID = 1L << 1,
        Name = 1L << 2,
    }
}
