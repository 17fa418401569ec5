/*
 * Loads and saves an editor resource together with its category links, files, platforms and roles,
 * on top of the generated resource service. GetByPrimaryKey fills the four child lists from their
 * own services and replaces null results with empty collections. Save and Delete each work inside
 * one transaction, taken from the caller or obtained through GetConnectionTx. They commit, then
 * remove files from disk only after the commit. On any exception they roll back and rethrow, and
 * the finally block always closes the connection. In Save, stored child rows that are missing from
 * the incoming set are deleted and every incoming row is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSEditorResource : Base.Business.Service.Generated.CSEditorResourceBase
    {
        /// <summary>
        /// Query to return CSEditorResource object identified by the primary key
        /// </summary>
        /// <param name="AuthUserID">AuthUserID for security check</param>
        /// <param name="Resource_ID">Resource ID</param>
        /// <param name="Deep_Load">Indicates whether to perform a deep load or not</param>
        /// <returns>CEEditorResource</returns>
        public override CEEditorResource GetByPrimaryKey(int AuthUserID, int Resource_ID, bool Deep_Load)
        {
            // The base load runs first, and the child lists are added to whatever it returns.
            CEEditorResource x = base.GetByPrimaryKey(AuthUserID, Resource_ID, Deep_Load);

            // A missing record or a ResourceID of 0 skips all child loading, so shallow loads and
            // not-found results come back exactly as the base produced them.
            if (Deep_Load && x != null && x.ResourceID != 0)
            {
                // Loads the category-file links for this resource, queried by x.ResourceID with
                // the field set that joins files to categories.
                x.ResourceCategoryFiles = new CSEditorResourceCategoryFile().GetByForeignKey(
                    AuthUserID,
                    0,
                    x.ResourceID,
                    0,
                    -1,
                    enColEditorResourceCategoryFile.SELECT_FIELDS_FILE2CATEGORY,
                    true, 0, 0);

                // A null result becomes an empty collection so callers can enumerate without null
                // checks; files, platforms and roles below follow the same pattern.
                if (x.ResourceCategoryFiles == null)
                {
                    x.ResourceCategoryFiles = new CEEditorResourceCategoryFiles();
                }

                // Uses the same key arguments as Save and Delete when they look up a resource's
                // file rows, so all three see the same set of files.
                x.FileList = new CSFile().GetByForeignKey(
                    AuthUserID,
                    -1,
                    x.ResourceID,
                    3,
                    null,
                    -1,
                    enColFile.SELECT_FIELDS_ALL,
                    true, 0, 0);

                if (x.FileList == null)
                {
                    x.FileList = new CEFiles();
                }

                // Loads the platform links for this resource.
                x.ResourcePlatforms = new CSEditorResourcePlatform().GetByForeignKey(
                    AuthUserID,
                    x.ResourceID,
                    0,
                    0,
                    enColEditorResourcePlatform.SELECT_FIELDS_ALL,
                    true, 0, 0);

                if (x.ResourcePlatforms == null)
                {
                    x.ResourcePlatforms = new CEEditorResourcePlatforms();
                }

                // Loads the role links for this resource.
                x.ResourceRoles = new CSEditorResourceRole().GetByForeignKey(
                    AuthUserID,
                    x.ResourceID,
                    0,
                    0,
                    enColEditorResourceRole.SELECT_FIELDS_ALL,
                    true, 0, 0);

                if (x.ResourceRoles == null)
                {
                    x.ResourceRoles = new CEEditorResourceRoles();
                }
            }

            // Returns null when the base load found nothing.
            return x;
        }

        /// <summary>
        /// Queries to save coll of CSEditorResource objects
        /// </summary>
        /// <param name="AuthUserID">AuthUserID for security check</param>
        /// <param name="EditorResource">CEEditorResource object to be saved</param>
        /// <param name="SaveComment">Comments about the save</param>
        /// <param name="cnnTx">Transaction database connection</param>
        /// <param name="deepSave">Indicates whether to perform a deep save or not</param>
        /// <returns>CEEditorResource</returns>
        public override CEEditorResource Save(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // if Tx is null, create one locally
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            // Any exception from here on rolls back everything written in this transaction,
            // including file rows and child rows, before it is rethrown.
            try
            {
                CEEditorResource _ret;
                // ResourceID 0 marks a new resource. This decides whether stored rows are read for
                // comparison and whether display orders are assigned.
                bool isNew = (EditorResource.ResourceID == 0);
                CDAEditorResourceCategoryFile daCategoryFile = new CDAEditorResourceCategoryFile();
                // The old category links are read before base.Save so the later comparison runs
                // against the stored state, not the incoming one.
                CEEditorResourceCategoryFiles oldCategoryFiles = null;

                CDAFile daFile = new CDAFile();
                // Collects file rows to remove. Their database rows are deleted inside the
                // transaction, but their files on disk are removed only after the commit.
                CEFiles deleteFiles = new CEFiles();

                if (!isNew && deepSave)
                {
                    // Get the old entries to be deleted first
                    oldCategoryFiles = daCategoryFile.GetByForeignKey(AuthUserID, 0, EditorResource.ResourceID, 0, -1);
                }

                if (deepSave)
                {
                    // Handle file
                    var location = new CSFile();
                    // Only the JSON variant carries temporary upload items. A plain
                    // CEEditorResource goes straight to working out which stored files to delete.
                    if (EditorResource is CEEditorResource_JSON)
                    {
                        var kResource = (CEEditorResource_JSON)EditorResource;
                        // Holds the main file and the thumbnail. Either may be null and is then
                        // skipped.
                        var fileToSave = new List<CEFile_JSON>()
                        {kResource.TempFileItem, kResource.TempThumbnailFileItem};
                        foreach (var kFile in fileToSave)
                        {
                            if (kFile != null)
                            {
                                // Each item is tagged, populated from the upload and destination
                                // paths (with MD5 when CalculateMD5 is set), and saved as a file
                                // row in this transaction. That save gives it the FileID that is
                                // read below.
                                kFile.TagFileName();
                                kFile.Populate(kResource.BaseUploadFolderPath, kResource.BaseDestinationFolderPath,
                                    kResource.CalculateMD5);
                                location.Save(AuthUserID, appSettings, kFile, "save", cnnTx);
                            }
                        }

                        // The new file IDs are set on the resource before base.Save so the
                        // resource row stores them.
                        if (kResource.TempFileItem != null)
                        {
                            EditorResource.FileID = kResource.TempFileItem.FileID;
                        }

                        if (kResource.TempThumbnailFileItem != null)
                        {
                            EditorResource.ThumbnailFileID = kResource.TempThumbnailFileItem.FileID;
                        }
                    }

                    // An existing resource's current file rows; a new resource has none to
                    // compare.
                    var oldFiles = (!isNew)
                        ? location.GetByForeignKey(AuthUserID, -1,
                            EditorResource.ResourceID, 3,
                            null, -1)
                        : null;

                    if (oldFiles == null) oldFiles = new CEFiles();

                    // A null file or thumbnail ID becomes 0 for the comparison.
                    int fileID = EditorResource.FileID ?? 0;
                    int thumbnailID = EditorResource.ThumbnailFileID ?? 0;
                    // Every stored file that is neither the current main file nor the thumbnail is
                    // marked for deletion. Example: stored files 10, 11 and 12, FileID 12 and
                    // ThumbnailFileID null give fileID 12 and thumbnailID 0, so 10 and 11 are
                    // marked.
                    deleteFiles.AddRange(oldFiles.Where(o => o.FileID != fileID && o.FileID != thumbnailID));
                }

                // The child rows below take their ResourceID from _ret, so they are written after
                // this save.
                _ret = base.Save(AuthUserID, appSettings, EditorResource, saveComment, cnnTx, deepSave);

                if (deepSave)
                {
                    // Delete what we should not have
                    foreach (CEFile item in deleteFiles)
                    {
                        // Removes only the database row here; the file on disk is handled after
                        // the commit.
                        daFile.Delete(AuthUserID, item, cnnTx);
                    }

                    // Delete the old entries
                    if (oldCategoryFiles == null) oldCategoryFiles = new CEEditorResourceCategoryFiles();
                    // A null incoming list counts as empty, so every old link is deleted.
                    if (_ret.ResourceCategoryFiles == null) _ret.ResourceCategoryFiles = new CEEditorResourceCategoryFiles();
                    // An old link is deleted when no saved link has the same CategoryID. Matching
                    // is on CategoryID alone.
                    foreach (CEEditorResourceCategoryFile x in oldCategoryFiles.Where(
                        x => _ret.ResourceCategoryFiles.Any(o => o.CategoryID == x.CategoryID) == false))
                    {
                        daCategoryFile.Delete(AuthUserID, x, cnnTx);
                    }

                    // Update new entries
                    Dictionary<int, int> dictCategory = new Dictionary<int, int>();
                    foreach (CEEditorResourceCategoryFile x in _ret.ResourceCategoryFiles)
                    {
                        // Every link is stamped with the saved ResourceID, which a new resource
                        // needs.
                        x.ResourceID = _ret.ResourceID;
                        // A display order is assigned only for a new resource and only to links
                        // that still have 0. dictCategory keeps a running value per category, so
                        // several links in one category get consecutive numbers.
                        if (isNew && x.DisplayOrder == 0)
                        {
                            int displayOrder = 0;
                            if (dictCategory.ContainsKey(x.CategoryID))
                            {
                                displayOrder = dictCategory[x.CategoryID];
                            }
                            else
                            {
                                // On the first link of a category, a one-row query on that
                                // category ordered by DisplayOrder supplies the starting value.
                                CEEditorResourceCategoryFiles o = daCategoryFile.GetByForeignKey(AuthUserID, x.CategoryID, 0, 0, -1, enColEditorResourceCategoryFile.DisplayOrder, false, 1, 1);

                                if (o != null && o.Any())
                                {
                                    displayOrder = o.First().DisplayOrder;
                                }
                                else
                                {
                                    // A category with no rows starts from 0, so its first new link
                                    // gets 1.
                                    displayOrder = 0;
                                }

                                dictCategory.Add(x.CategoryID, displayOrder);
                            }
                            // Example: if the first row returned for category 5 has DisplayOrder
                            // 7, the first new link there gets 8 and the second gets 9.
                            displayOrder++;
                            dictCategory[x.CategoryID] = displayOrder;
                            x.DisplayOrder = displayOrder;
                        }
                        // Saved through the data-access layer directly, so the reference-list
                        // handling in the category-file service does not run here.
                        daCategoryFile.Save(AuthUserID, x, cnnTx);
                    }


                    // Resource Platform
                    CEEditorResourcePlatforms oldPlatforms = null;
                    CDAEditorResourcePlatform daPlatform = new CDAEditorResourcePlatform();
                    // Stored platforms are read only for an existing resource; a new one has
                    // nothing to remove.
                    if (!isNew)
                    {
                        oldPlatforms = daPlatform.GetByForeignKey(AuthUserID, _ret.ResourceID, 0, 0);
                    }
                    if (oldPlatforms == null) oldPlatforms = new CEEditorResourcePlatforms();

                    if (_ret.ResourcePlatforms == null) _ret.ResourcePlatforms = new CEEditorResourcePlatforms();
                    // An old platform row is deleted when no incoming row has the same PlatformID.
                    foreach (var x in oldPlatforms.Where(o => _ret.ResourcePlatforms.Any(file => file.PlatformID == o.PlatformID) == false))
                    {
                        daPlatform.Delete(AuthUserID, x, cnnTx);
                    }
                    // Update new entries
                    foreach (CEEditorResourcePlatform x in _ret.ResourcePlatforms)
                    {
                        // Each incoming platform row is stamped with the saved ResourceID and then
                        // saved.
                        x.ResourceID = _ret.ResourceID;
                        daPlatform.Save(AuthUserID, x, cnnTx);
                    }

                    // Resource Roles
                    CDAEditorResourceRole daRole = new CDAEditorResourceRole();
                    CEEditorResourceRoles oldRoles = null;
                    if (!isNew)
                    {
                        // Stored roles are read only for an existing resource, in the same way as
                        // platforms.
                        oldRoles = daRole.GetByForeignKey(AuthUserID, _ret.ResourceID, 0, 0);
                    }
                    if (oldRoles == null) oldRoles = new CEEditorResourceRoles();

                    if (_ret.ResourceRoles == null) _ret.ResourceRoles = new CEEditorResourceRoles();
                    // An old role row is deleted when no incoming row has the same RoleID.
                    foreach (var x in oldRoles.Where(o => _ret.ResourceRoles.Any(file => file.RoleID == o.RoleID) == false))
                    {
                        daRole.Delete(AuthUserID, x, cnnTx);
                    }
                    // Update new entries
                    foreach (CEEditorResourceRole x in _ret.ResourceRoles)
                    {
                        x.ResourceID = _ret.ResourceID;
                        daRole.Save(AuthUserID, x, cnnTx);
                    }
                }

                // After the rows are written, the JSON variant's temporary files are moved into
                // place. This happens before the commit, so a failure here rolls back the database
                // work.
                if (deepSave && _ret is CEEditorResource_JSON)
                {
                    CEEditorResource_JSON j = (CEEditorResource_JSON)_ret;
                    if (j != null)
                    {
                        IFileEntity fileEntity = (IFileEntity)j;

                        var itemsToReview = new List<CEFile_JSON>()
                        {j.TempFileItem, j.TempThumbnailFileItem};
                        // Directories are set up first, and then each non-null temp item is
                        // relocated through the resource as its file entity.
                        CEFile.InitDirectories(fileEntity);

                        foreach (var fileItem in itemsToReview)
                        {
                            if (fileItem != null)
                            {
                                fileItem.RelocateFile(fileEntity);
                            }
                        }
                    }
                }

                // An optional entity-layer handler gets the final say, and its return value
                // replaces _ret.
                if (appSettings != null && appSettings.EntityLayerHandler != null)
                    _ret = (CEEditorResource)(appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isNew, _ret, saveComment, cnnTx, deepSave));

                // Everything above commits together.
                cnnTx.Commit();


                // Files on disk are deleted only after a successful commit, so a rollback leaves
                // them in place. Only the JSON variant does this, because it supplies
                // BaseDestinationFolderPath.
                if (deepSave && _ret is CEEditorResource_JSON)
                {
                    if (deleteFiles != null && deleteFiles.Any())
                    {
                        var x = (CEEditorResource_JSON)_ret;
                        foreach (var item in deleteFiles)
                        {
                            item.DeleteFile(x.BaseDestinationFolderPath);
                        }
                    }
                }
                return _ret;
            }
            catch (Exception err)
            {
                // Undoes all database writes of this save, including file rows saved for the temp
                // items.
                cnnTx.Rollback();
                throw err;
            }
            finally
            {
                // Runs on both success and failure.
                cnnTx.Close();
            }
        }


        /// <summary>
        /// Queries to delete CSEditorResource object
        /// </summary>
        /// <param name="AuthUserID">AuthUserID for security check</param>
        /// <param name="EditorResource">CEEditorResource object to be deleted</param>
        /// <param name="cnnTx">Transaction database connection</param>
        public override void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorResource EditorResource, CConnectionTx cnnTx)
        {
            // if Tx is null, create one locally
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAFile daFile = new CDAFile();
                CEFiles deletedFiles = new CEFiles();
                CEFiles filesToDelete = null;

                // File rows are looked up only when the resource implements IFileEntity and has an
                // ID. They are read before base.Delete removes the resource.
                if (EditorResource is IFileEntity && EditorResource.ResourceID != 0)
                {
                    filesToDelete = daFile.GetByForeignKey(AuthUserID, -1, EditorResource.ResourceID, 3, null, -1);
                }

                // The resource row is removed before its file rows.
                base.Delete(AuthUserID, appSettings, EditorResource, cnnTx);

                if (filesToDelete != null && filesToDelete.Any())
                {
                    foreach (CEFile item in filesToDelete)
                    {
                        // Each file row is deleted in its own try. A failure is swallowed, and
                        // that file is left out of deletedFiles, so its disk file is kept.
                        try {
                            daFile.Delete(AuthUserID, item, cnnTx);
                            deletedFiles.Add(item);
                        } catch (Exception) {}
                    }
                }
                // Commits before anything on disk is touched.
                cnnTx.Commit();

                // Disk files are removed after the commit, using the resource as the file entity
                // that locates them.
                if (EditorResource is IFileEntity && deletedFiles != null && deletedFiles.Any())
                {
                    IFileEntity x = (IFileEntity)EditorResource;
                    foreach (CEFile item in deletedFiles)
                    {
                        item.DeleteFile(x);
                    }
                }

            }
            catch (Exception err)
            {
                // Undoes the resource and file-row deletions; no disk file has been removed at
                // this point.
                cnnTx.Rollback();
                throw err;
            }
            finally
            {
                cnnTx.Close();
            }
        }
    }
}
