/*
 * Defines the record that gives a user a role under a role classification, a list type of such
 * records, and a flags enum of its columns; CEUser holds an array of these records.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserClassificationPlatformRole : CEntityBase
    {
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public int RoleClassificationID { get; set; }
        public string Name { get; set; }
    }

    public class CEUserClassificationPlatformRoles : List<CEUserClassificationPlatformRole> { }

    [Flags]
    public enum enColUserClassificationPlatformRole : long
    {
        Undefined = 0,
        UserID = 1L << 0,
        RoleID = 1L << 1,
        RoleClassificationID = 1L << 2,
        Name = 1L << 3,
    }
}
