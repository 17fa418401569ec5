/*
 * Defines a user's content export record, which can point at a classification platform, an editor
 * group, a content, a value message and a statement, along with a list type of such records and a
 * flags enum of its columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserContentExport : CEntityBase
    {
        public int ClassificationPlatformID { get; set; }
        public int UserID { get; set; }
        public int EditorGroupID { get; set; }
        public int ContentID { get; set; }
        public int ValueMessageID { get; set; }
        public int StatementID { get; set; }
        public string Name { get; set; }
    }

    public class CEUserContentExports : List<CEUserContentExport> { }

    /// <summary>
    /// IID is the 0 member, with no bit; Name is bit 6, value 64.
    /// </summary>
    [Flags]
    public enum enColUserContentExport : long
    {
        IID = 0,
        ClassificationPlatformID = 1L << 0,
        UserID = 1L << 1,
        EditorGroupID = 1L << 2,
        ContentID = 1L << 3,
        ValueMessageID = 1L << 4,
        StatementID = 1L << 5,
        Name = 1L << 6,
    }
}
