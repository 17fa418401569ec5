/*
 * Holds one component's setting within a role: its role and component IDs, an optional user role
 * ID, an active flag and a name, along with a named list type and a flags enum.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassificationPlatformRoleComponent : CEntityBase
    {
        public int RoleComponentID { get; set; }
        public int RoleID { get; set; }
        public int ComponentID { get; set; }
        public int? UserRoleID { get; set; }
        /// <summary>
        /// False by default, so a newly built row has IsActive false until it is set.
        /// </summary>
        public bool IsActive { get; set; }
        public string Name { get; set; }
    }

    public class CEClassificationPlatformRoleComponents : List<CEClassificationPlatformRoleComponent> { }

    [Flags]
    public enum enColClassificationPlatformRoleComponent : long
    {
        Undefined = 0,
        RoleComponentID = 1L << 0,
        RoleID = 1L << 1,
        ComponentID = 1L << 2,
        UserRoleID = 1L << 3,
        IsActive = 1L << 4,
        Name = 1L << 5,
    }
}
