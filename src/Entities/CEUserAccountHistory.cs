/*
 * Defines a user account history record with a user id and a name, a list type of such records,
 * and a flags enum naming those two columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserAccountHistory : CEntityBase
    {
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CEUserAccountHistorys : List<CEUserAccountHistory> { }

    [Flags]
    public enum enColUserAccountHistory : long
    {
        None = 0,
        UserID = 1L << 0,
        Name = 1L << 1,
    }
}
