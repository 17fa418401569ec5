/*
 * Defines the record that gives a user a role and notes whether that user is deleted, along with a
 * list type of such records and a flags enum of its columns; CEUser holds an array of these
 * records.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserRole : CEntityBase
    {
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public bool IsUserDeleted { get; set; }
        public string Name { get; set; }
    }

    public class CEUserRoles : List<CEUserRole> { }

    [Flags]
    public enum enColUserRole : long
    {
        ColumnPlaceholder = 0,
        UserID = 1L << 0,
        RoleID = 1L << 1,
        IsUserDeleted = 1L << 2,
        Name = 1L << 3,
    }
}
