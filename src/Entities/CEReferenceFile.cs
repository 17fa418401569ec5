/*
 * Links a file to a statement with a display order and an EditType code, and can carry a CEFile in
 * TempFileItem. The flags enum has bits for the scalar columns only, none for TempFileItem.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEReferenceFile : CEntityBase
    {
        public int StatementID { get; set; }
        public int FileID { get; set; }
        public int EditType { get; set; }
        public CEFile TempFileItem { get; set; }
        public int DisplayOrder { get; set; }
        public string Name { get; set; }
    }

    public class CEReferenceFiles : List<CEReferenceFile> { }

    [Flags]
    public enum enColReferenceFile : long
    {
        StatementID = 1L << 0,
        FileID = 1L << 1,
        EditType = 1L << 2,
        DisplayOrder = 1L << 3,
        Name = 1L << 4,
    }
}
