/*
 * Holds one study field: its ID, editor data type ID and name, with a List subclass and a flags
 * enum that has one bit per property and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStudyField : CEntityBase
    {
        public int FieldID { get; set; }
        public int EditorDataTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEStudyFields : List<CEStudyField> { }

    [Flags]
    public enum enColStudyField : long
    {
        FieldID = 1L << 0,
        EditorDataTypeID = 1L << 1,
        Name = 1L << 2,
    }
}
