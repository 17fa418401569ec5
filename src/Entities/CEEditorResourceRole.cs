/*
 * Pairs a resource with a role by their IDs, with a name. A list type goes with it, and in its
 * flags enum Changed_Date and SELECT_FIELDS_ALL are both zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResourceRole : CEntityBase
    {
        public int ResourceID { get; set; }
        public int RoleID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorResourceRoles : List<CEEditorResourceRole> { }

    [Flags]
    public enum enColEditorResourceRole : long
    {
        Changed_Date = 0,
        SELECT_FIELDS_ALL = 0,
        ResourceID = 1L << 0,
        RoleID = 1L << 1,
        Name = 1L << 2,
    }
}
