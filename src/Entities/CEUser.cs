/*
 * Defines the user record, which also carries the user's directory account, platform roles and
 * user roles, along with a list type of users and a flags enum of its scalar columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUser : CEntityBase
    {
        public int UserID { get; set; }
        public bool IsDeleted { get; set; }
        public CEUserActiveDirectory UserActiveDirectory { get; set; }
        public CEUserClassificationPlatformRole[] UserClassificationPlatformRoles { get; set; }
        public string Username { get; set; }
        public CEUserRole[] UserRoles { get; set; }
        public string Email { get; set; }
        public bool IsRequestAccessEmail { get; set; }
    }

    public class CEUsers : List<CEUser> { }

    /// <summary>
    /// Only the five scalar properties have bits; the directory account and the two role arrays
    /// have none. For example, UserID | Email = 1 | 8 = 9.
    /// </summary>
    [Flags]
    public enum enColUser : long
    {
        ColumnPlaceholder = 0,
        UserID = 1L << 0,
        IsDeleted = 1L << 1,
        Username = 1L << 2,
        Email = 1L << 3,
        IsRequestAccessEmail = 1L << 4,
    }
}
