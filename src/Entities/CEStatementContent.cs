using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStatementContent : CEntityBase
    {
        public int StatementID { get; set; }
        public int ContentID { get; set; }
        public int EditType { get; set; }
        public int TempContentID { get; set; }
        public CEContent TempContentItem { get; set; }
        public int DisplayOrder { get; set; }
        public string Name { get; set; }

        /// <summary>Whether the link points at a content created in the same request (a temp ID and no real ID yet).</summary>
        public bool HasTempContentID()
        {
            return TempContentID != 0 && ContentID <= 0;
        }
    }

    public class CEStatementContents : List<CEStatementContent> { }

    [Flags]
    public enum enColStatementContent : long
    {
        StatementID = 1L << 0,
        ContentID = 1L << 1,
        EditType = 1L << 2,
        TempContentID = 1L << 3,
        DisplayOrder = 1L << 4,
        Name = 1L << 5,
    }
}
