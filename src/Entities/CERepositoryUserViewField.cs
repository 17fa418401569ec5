/*
 * Links a repository field to a user view by ViewID and FieldID. Like the favorites entity, it
 * derives from an empty Generated base over CEntityBase, and the flags enum's zero member is
 * RepositoryField_UnmappedProperty.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities.Generated
{
    public class CERepositoryUserViewFieldBase : CEntityBase
    {
    }
}

namespace Base.Business.Entities
{
    public class CERepositoryUserViewField : Generated.CERepositoryUserViewFieldBase
    {
        public int ViewID { get; set; }
        public int FieldID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryUserViewFields : List<CERepositoryUserViewField> { }

    [Flags]
    public enum enColRepositoryUserViewField : long
    {
        RepositoryField_UnmappedProperty = 0,
        ViewID = 1L << 0,
        FieldID = 1L << 1,
        Name = 1L << 2,
    }
}
