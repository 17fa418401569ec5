/*
 * Holds one repository field: its ID, the ID of its editor data type and a name. It comes with a
 * List subclass and a flags enum in which _None is 0 and each property has a bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryField : CEntityBase
    {
        public int FieldID { get; set; }
        public int EditorDataTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryFields : List<CERepositoryField> { }

    [Flags]
    public enum enColRepositoryField : long
    {
        _None = 0,
        FieldID = 1L << 0,
        EditorDataTypeID = 1L << 1,
        Name = 1L << 2,
    }
}
