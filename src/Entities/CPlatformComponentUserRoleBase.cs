using System;
using System.Collections.Generic;

namespace Base.Business.Entities
{
    /// <summary>
    /// One permission of a user: through a classification-platform role, a component of that classification and
    /// platform with the user role (RoleID of "Role") that the role grants on it.
    /// </summary>
    public class CPlatformComponentUserRoleBase
    {
        public int UserID { get; set; }
        public int ClassificationID { get; set; }
        public int PlatformID { get; set; }
        public int ComponentID { get; set; }
        public int? RoleID { get; set; }
    }

    public class CPlatformComponentUserRoleBases : List<CPlatformComponentUserRoleBase> { }
}
