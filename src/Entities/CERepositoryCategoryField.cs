/*
 * Links a repository field to a category, with two booleans, IsVisbleUserField and
 * IsDefaultUserField, held per link. A List subclass holds many links, and the flags enum, with
 * _None as 0, gives each of the five properties one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryCategoryField : CEntityBase
    {
        public int CategoryID { get; set; }
        public int FieldID { get; set; }
        public bool IsVisbleUserField { get; set; }
        public bool IsDefaultUserField { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryCategoryFields : List<CERepositoryCategoryField> { }

    [Flags]
    public enum enColRepositoryCategoryField : long
    {
        _None = 0,
        CategoryID = 1L << 0,
        FieldID = 1L << 1,
        IsVisbleUserField = 1L << 2,
        IsDefaultUserField = 1L << 3,
        Name = 1L << 4,
    }
}
