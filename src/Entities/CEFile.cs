using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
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

        /// <summary>The name of the uploaded file in the upload folder.</summary>
        private string UploadName { get { return string.IsNullOrEmpty(FileName) ? Name : FileName; } }

        /// <summary>The name of the file in its destination folder.</summary>
        private string StoredName { get { return string.IsNullOrEmpty(GeneratedName) ? UploadName : GeneratedName; } }

        /// <summary>Gives the file a unique name for its destination folder, keeping its extension.</summary>
        public void TagFileName()
        {
            if (!string.IsNullOrEmpty(GeneratedName)) return;
            GeneratedName = Guid.NewGuid().ToString("N") + Path.GetExtension(UploadName ?? "");
            ServerFileName = GeneratedName;
            OriginalFileName = OriginalFileName ?? Name;
        }

        /// <summary>Records where the file will live, its extension and, when asked, the MD5 of the upload.</summary>
        public void Populate(string BaseUploadFolderPath, string BaseDestinationFolderPath, object CalculateMD5)
        {
            LocalFolderPath = BaseDestinationFolderPath;
            if (string.IsNullOrEmpty(Extension)) Extension = Path.GetExtension(UploadName ?? "").TrimStart('.');
            string upload = Path.Combine(BaseUploadFolderPath ?? "", UploadName ?? "");
            if (CalculateMD5 is bool md5 && md5 && File.Exists(upload))
                using (FileStream stream = File.OpenRead(upload))
                    ExternalMD5 = Convert.ToHexString(MD5.HashData(stream)).ToLowerInvariant();
        }

        /// <summary>Prepares an upload of the owner before the file is saved.</summary>
        public void OnPreSave(IFileEntity objEntityFileInfo)
        {
            TagFileName();
            Populate(objEntityFileInfo?.BaseUploadFolderPath, objEntityFileInfo?.BaseDestinationFolderPath, null);
        }

        /// <summary>A file needs a name.</summary>
        public void Validate()
        {
            if (string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(FileName))
                throw new InvalidOperationException("A file needs a name.");
        }

        /// <summary>Makes the owner's upload and destination folders.</summary>
        public static void InitDirectories(IFileEntity fileEntity)
        {
            CUtils.CreateDirectory(fileEntity?.BaseUploadFolderPath);
            CUtils.CreateDirectory(fileEntity?.BaseDestinationFolderPath);
        }

        /// <summary>Moves the upload from the owner's upload folder to its destination folder.</summary>
        public void RelocateFile(IFileEntity fileEntity)
        {
            if (fileEntity == null || string.IsNullOrEmpty(UploadName)) return;
            string source = Path.Combine(fileEntity.BaseUploadFolderPath ?? "", UploadName);
            string target = Path.Combine(fileEntity.BaseDestinationFolderPath ?? "", StoredName);
            if (File.Exists(source) && source != target) File.Move(source, target, true);
        }

        /// <summary>Removes the stored file from the folder, when it is there.</summary>
        public void DeleteFile(string BaseDestinationFolderPath)
        {
            string path = Path.Combine(BaseDestinationFolderPath ?? "", StoredName ?? "");
            if (!string.IsNullOrEmpty(StoredName) && File.Exists(path)) File.Delete(path);
        }

        public void DeleteFile(IFileEntity x)
        {
            DeleteFile(x?.BaseDestinationFolderPath);
        }

        /// <summary>Removes the resource's stored file: from the resource's folder when it names one, else from where the file was put.</summary>
        public void DeleteFile(CERepositoryResource RepositoryResource)
        {
            DeleteFile(RepositoryResource is IFileEntity owner ? owner.BaseDestinationFolderPath : LocalFolderPath);
        }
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
