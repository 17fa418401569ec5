/*
 * Holds an ID and a name on top of CEntityBase, with a list type for many rows and a flags enum
 * that gives each property its own bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorForeignType : CEntityBase
    {
        public int EditorForeignTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorForeignTypes : List<CEEditorForeignType> { }

    [Flags]
    public enum enColEditorForeignType : long
    {
        EditorForeignTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
