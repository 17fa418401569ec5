using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEFile : CEntityBase
    {
        public int FileID { get; set; }
        public string Extension { get; set; }
        public string Name { get; set; }
        public bool IsExternal { get; set; }
        public string ExternalMD5 { get; set; }
        public int EditorCriteriaFileID { get; set; }
        public int EditorCriteriaID { get; set; }
        public string FileName { get; set; }
        public string GeneratedName { get; set; }
        public bool IsFromCDN { get; set; }
        public bool IsZip { get; set; }
        public string LocalFolderPath { get; set; }
        public string OriginalFileName { get; set; }
        public string ServerFileName { get; set; }
    }

    public class CEFile_JSON : CEFile
    {
    }

    public class CEFiles : List<CEFile> { }

    [Flags]
    public enum enColFile : long
    {
        DefaultSortColumn = 0,
        SELECT_FIELDS_ALL = 0,
        FileID = 1L << 0,
        Extension = 1L << 1,
        Name = 1L << 2,
        IsExternal = 1L << 3,
        ExternalMD5 = 1L << 4,
        EditorCriteriaFileID = 1L << 5,
        EditorCriteriaID = 1L << 6,
        FileName = 1L << 7,
        GeneratedName = 1L << 8,
        IsFromCDN = 1L << 9,
        IsZip = 1L << 10,
        LocalFolderPath = 1L << 11,
        OriginalFileName = 1L << 12,
        ServerFileName = 1L << 13,
    }
}
