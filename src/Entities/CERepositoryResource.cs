/*
 * Holds one repository resource with an optional FileID, DocumentTypeID and UserID, a file name,
 * and its links to activities, events, key opinion leaders and platforms.
 * CERepositoryResource_JSON extends it with two folder paths, a CalculateMD5 member and a
 * temporary CEFile_JSON, and implements IFileEntity. The flags enum covers the five scalar
 * columns, with Resource_ID as an alias of ResourceID.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryResource : CEntityBase
    {
        public int ResourceID { get; set; }
        public int? FileID { get; set; }
        public CEFile FileItem { get; set; }
        public CERepositoryResourceActivitys ResourceActivities { get; set; }
        public CERepositoryResourceEvents ResourceEvents { get; set; }
        public CERepositoryResourceKeyOpinionLeaders ResourceKeyOpinionLeaders { get; set; }
        public CERepositoryResourcePlatforms ResourcePlatforms { get; set; }
        public int? DocumentTypeID { get; set; }
        public int? UserID { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>
    /// The members this subtype adds have no bits in enColRepositoryResource, which lists only the
    /// base scalar columns.
    /// </summary>
    public class CERepositoryResource_JSON : CERepositoryResource, IFileEntity
    {
        public string BaseDestinationFolderPath { get; set; }
        public string BaseUploadFolderPath { get; set; }
        public object CalculateMD5 { get; set; }
        public CEFile_JSON TempFileItem { get; set; }
    }

    public class CERepositoryResources : List<CERepositoryResource> { }

    [Flags]
    public enum enColRepositoryResource : long
    {
        ResourceID = 1L << 0,
        FileID = 1L << 1,
        DocumentTypeID = 1L << 2,
        UserID = 1L << 3,
        FileName = 1L << 4,
        Resource_ID = ResourceID,
    }
}
