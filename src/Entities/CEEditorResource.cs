/*
 * Describes an editor resource with optional file, thumbnail and repository links and nested file,
 * category-file, platform and role lists. The _JSON subtype implements IFileEntity, so it also
 * carries upload and destination folder paths, an MD5 switch and temporary items for the main file
 * and the thumbnail.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorResource : CEntityBase
    {
        public int ResourceID { get; set; }
        /// <summary>
        /// These are nullable, so a resource may have no file; ThumbnailFileID and
        /// RepositoryResourceID work the same way.
        /// </summary>
        public int? FileID { get; set; }
        public CEFiles FileList { get; set; }
        public CEEditorResourceCategoryFiles ResourceCategoryFiles { get; set; }
        public CEEditorResourcePlatforms ResourcePlatforms { get; set; }
        public CEEditorResourceRoles ResourceRoles { get; set; }
        public int? ThumbnailFileID { get; set; }
        public int? RepositoryResourceID { get; set; }
        public int CategoryID { get; set; }
        public int ComponentID { get; set; }
        public int FrameworkID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorResource_JSON : CEEditorResource, IFileEntity
    {
        public string BaseDestinationFolderPath { get; set; }
        public string BaseUploadFolderPath { get; set; }
        /// <summary>
        /// Typed as object: when this is handed to CEFile.Populate, only a bool set to true makes
        /// it hash the upload, and only if the uploaded file exists.
        /// </summary>
        public object CalculateMD5 { get; set; }
        public CEFile_JSON TempFileItem { get; set; }
        public CEFile_JSON TempThumbnailFileItem { get; set; }
    }

    public class CEEditorResources : List<CEEditorResource> { }

    [Flags]
    public enum enColEditorResource : long
    {
        xx = 0,
        ResourceID = 1L << 0,
        FileID = 1L << 1,
        ThumbnailFileID = 1L << 2,
        RepositoryResourceID = 1L << 3,
        CategoryID = 1L << 4,
        ComponentID = 1L << 5,
        FrameworkID = 1L << 6,
        Name = 1L << 7,
    }
}
