/*
 * Defines a user's directory account record (domain, user name, and whether the user is deleted),
 * a list type of such records, and a flags enum of its columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserActiveDirectory : CEntityBase
    {
        public int UserID { get; set; }
        public bool IsUserDeleted { get; set; }
        public string DomainName { get; set; }
        public string Username { get; set; }
    }

    public class CEUserActiveDirectorys : List<CEUserActiveDirectory> { }

    /// <summary>
    /// _default is 0; Username is bit 3, value 8.
    /// </summary>
    [Flags]
    public enum enColUserActiveDirectory : long
    {
        _default = 0,
        UserID = 1L << 0,
        IsUserDeleted = 1L << 1,
        DomainName = 1L << 2,
        Username = 1L << 3,
    }
}
