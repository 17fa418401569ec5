/*
 * Holds one editor data type as an ID and a name, with a named list and a flags enum of one bit
 * per property and _unspecified as zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorDataType : CEntityBase
    {
        public int EditorDataTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorDataTypes : List<CEEditorDataType> { }

    [Flags]
    public enum enColEditorDataType : long
    {
        _unspecified = 0,
        EditorDataTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
