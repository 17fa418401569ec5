/*
 * Holds one role for a classification and platform with its role components as an array, plus a
 * _JSON subclass, a named list and a flags enum over the scalar properties.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassificationPlatformRole : CEntityBase
    {
        public int RoleID { get; set; }
        public int ClassificationID { get; set; }
        public int PlatformID { get; set; }
        public CEClassificationPlatformRoleComponent[] RoleComponents { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Adds no members; CEArchive records an instance under the name CEClassificationPlatformRole.
    /// </summary>
    public class CEClassificationPlatformRole_JSON : CEClassificationPlatformRole
    {
    }

    public class CEClassificationPlatformRoles : List<CEClassificationPlatformRole> { }

    [Flags]
    public enum enColClassificationPlatformRole : long
    {
        RoleID = 1L << 0,
        ClassificationID = 1L << 1,
        PlatformID = 1L << 2,
        Name = 1L << 3,
    }
}
