/*
 * Extends the generated repository resource service base with deep loading of a resource's
 * platforms, key opinion leaders, events, activities and file, and with deep saving and deleting
 * of them. Save and the transactional Delete overloads obtain a connection transaction, run their
 * record changes through it, commit, and only then remove files from disk, so a rollback leaves
 * those files in place. Save records whether the resource is new before calling base.Save and
 * syncs each child collection against the stored rows. The Delete overload without a transaction
 * routes through the force-delete overload, which calls the transactional override.
 */
namespace Base.Business.Service {
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using Base.Business.Entities;
    using Welravia.Library;
    using Welravia.Library.Utils;
    using Welravia.Web.Utils;
    
    
    [Serializable()]
    public class CSRepositoryResource : Generated.CSRepositoryResourceBase {
        
        /// <summary>
        /// Loads the resource through the base and, when deep loading a nonzero ID that was found,
        /// fills four child collections and the linked file record.
        /// </summary>
        public override CERepositoryResource GetByPrimaryKey(int AuthUserID, int Resource_ID, bool Deep_Load) {
            var response = base.GetByPrimaryKey(AuthUserID,Resource_ID,Deep_Load);
            if (Deep_Load && Resource_ID != 0 && response != null) {
                response.ResourcePlatforms = new CSRepositoryResourcePlatform().GetByForeignKey(AuthUserID,Resource_ID,0);
                response.ResourceKeyOpinionLeaders = new CSRepositoryResourceKeyOpinionLeader().GetByForeignKey(AuthUserID,Resource_ID,0,0,null,-1);
                response.ResourceEvents = new CSRepositoryResourceEvent().GetByForeignKey(AuthUserID,Resource_ID,0,0,null,-1);
                response.ResourceActivities = new CSRepositoryResourceActivity().GetByForeignKey(AuthUserID,Resource_ID,0,0,null,-1);
                // Null child results are replaced with empty collections so callers can enumerate
                // them without null checks.
                if (response.ResourcePlatforms == null) response.ResourcePlatforms = new CERepositoryResourcePlatforms();
                if (response.ResourceKeyOpinionLeaders == null) response.ResourceKeyOpinionLeaders = new CERepositoryResourceKeyOpinionLeaders();
                if (response.ResourceEvents == null) response.ResourceEvents = new CERepositoryResourceEvents();
                if (response.ResourceActivities == null) response.ResourceActivities = new CERepositoryResourceActivitys();
                // The file is looked up only when FileID converts to a nonzero int; a returned
                // file whose FileID is 0 is treated as not found and FileItem is cleared.
                if (CLibraryUtils.ForceInt(response.FileID) != 0){
                  response.FileItem = new CSFile().GetByPrimaryKey(AuthUserID, response.FileID.Value);
                   if (response.FileItem != null && response.FileItem.FileID == 0) response.FileItem = null;
                }
            }
            return response;
        }
        
        /// <summary>
        /// Delegates with no transaction and force delete off, so this path leaves resource
        /// statements untouched.
        /// </summary>
        public override void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource) {
            Delete(AuthUserID, appSettings, RepositoryResource, null, false);
        }
        
        /// <summary>
        /// When IsForceDelete is set and the resource has a nonzero ID, its statement rows are
        /// deleted through cnnTx first, then the resource is deleted by the transactional override
        /// before commit.
        /// </summary>
        public void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, CConnectionTx cnnTx, bool IsForceDelete) {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try {
                // DELETE RESOURCE STATEMENTS IF IS FORCE DELETE
                if (IsForceDelete && RepositoryResource != null && RepositoryResource.ResourceID != 0) {
                    Data.DataAccess.CDARepositoryResourceStatement cdaResourceStatements = new Data.DataAccess.CDARepositoryResourceStatement();
                    CERepositoryResourceStatements resStatements = cdaResourceStatements.GetByForeignKey(AuthUserID, RepositoryResource.ResourceID);
                    if (resStatements != null) {
                        foreach(var row in resStatements) {
                            cdaResourceStatements.Delete(AuthUserID, row, cnnTx);
                        }
                    }
                }
                
                // Hands the same cnnTx to the override so its resource and file deletes run on the
                // transaction that already holds the statement deletes.
                Delete(AuthUserID, appSettings, RepositoryResource, cnnTx);
                cnnTx.Commit();
            } catch(Exception DatabaseException) {
                cnnTx.Rollback();
                throw DatabaseException;
            }
            finally {
                cnnTx.Close();
            }
        }
        
        /// <summary>
        /// Stores an uploaded temp file, saves the resource through the base, then syncs files and
        /// the four child collections, relocates the upload, runs the entity layer handler, commits
        /// and finally deletes replaced files from disk.
        /// </summary>
        public override CERepositoryResource Save(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, string saveComment, CConnectionTx cnnTx, bool deepSave) {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try {
                // Captured before base.Save replaces RepositoryResource; it suppresses loading
                // stored child rows for a new resource and is passed to the entity layer handler.
                var isCreation = RepositoryResource.ResourceID == 0;
                var cdaFile = new Data.DataAccess.CDAFile();
                CEFiles removeFiles = new CEFiles();
                if (deepSave) {
                    /* UPLOADED FILE */
                    if (RepositoryResource is CERepositoryResource_JSON) {
                        CERepositoryResource_JSON RepositoryResource_JSON = (CERepositoryResource_JSON) RepositoryResource;
                        CEFile_JSON TempFileItem = RepositoryResource_JSON.TempFileItem;
                        if (TempFileItem != null) {
                            TempFileItem.TagFileName();
                            TempFileItem.Populate(RepositoryResource_JSON.BaseUploadFolderPath, RepositoryResource_JSON.BaseDestinationFolderPath, RepositoryResource_JSON.CalculateMD5);
                            new CSFile().Save(AuthUserID, appSettings, TempFileItem, "save", cnnTx);
                        }
                        if (TempFileItem != null) {
                            RepositoryResource.FileID = TempFileItem.FileID;
                        }
                    }

                    /* FILES TO BE DELETE */
                    CEFiles currentFiles = null;
                    // A null FileID becomes 0 here, so every stored file of the resource with a
                    // nonzero ID is marked for removal.
                    var _fileID = RepositoryResource.FileID!=null?RepositoryResource.FileID.Value:0;
                    if (!isCreation) currentFiles = new CSFile().GetByForeignKey(AuthUserID, -1, RepositoryResource.ResourceID, 5, null, -1);
                    if (currentFiles == null) currentFiles = new CEFiles();
                    // Files other than the kept one are collected now but their records are
                    // deleted only after base.Save; e.g. stored files 10 and 12 with FileID 12
                    // leave file 10 in removeFiles.
                    removeFiles.AddRange(currentFiles.Where(o => o.FileID != _fileID));
                }

                // The returned entity replaces RepositoryResource, so the ResourceID used for the
                // child rows below is the one held after saving.
                RepositoryResource = base.Save(AuthUserID, appSettings, RepositoryResource, saveComment, cnnTx, deepSave);

                if (deepSave) {
                    /* DELETE FILES THAT WILL NO LONGER BE USED */
                    foreach(var removeFile in removeFiles) cdaFile.Delete(AuthUserID, removeFile, cnnTx);

                    /* SAVE Platforms  */
                    var daoResourcePlatform = new Data.DataAccess.CDARepositoryResourcePlatform();
                    // Each child collection is synced the same way: stored rows whose key is
                    // absent from the submitted list are deleted, then every submitted row is
                    // saved; e.g. stored platforms 1 and 2 with submitted 2 and 3 delete 1 and
                    // save 2 and 3.
                    CERepositoryResourcePlatforms currentResourcePlatforms = null;
                    if (!isCreation) currentResourcePlatforms = daoResourcePlatform.GetByForeignKey(AuthUserID, RepositoryResource.ResourceID);
                    if (currentResourcePlatforms == null) currentResourcePlatforms = new CERepositoryResourcePlatforms();
                    // A null submitted list becomes empty, which makes every stored row count as
                    // missing and be deleted.
                    if (RepositoryResource.ResourcePlatforms == null) RepositoryResource.ResourcePlatforms = new CERepositoryResourcePlatforms();
                    foreach (var row in currentResourcePlatforms.Where(x => !RepositoryResource.ResourcePlatforms.Any(o => o.PlatformID == x.PlatformID))) daoResourcePlatform.Delete(AuthUserID, row, cnnTx);
                    foreach (var row in RepositoryResource.ResourcePlatforms) {
                        // Every row is stamped with the resource's ID as held after base.Save,
                        // overwriting whatever ResourceID it carried.
                        row.ResourceID = RepositoryResource.ResourceID;
                        daoResourcePlatform.Save(AuthUserID, row, cnnTx);
                    }

                    /* SAVE KEY OPINION LEADERS  */
                    var daoResourceKeyOpinionLeader = new Data.DataAccess.CDARepositoryResourceKeyOpinionLeader();
                    CERepositoryResourceKeyOpinionLeaders currentResourceKeyOpinionLeaders = null;
                    // Unlike platforms, the remaining three collections also skip the lookup when
                    // ResourceID is 0 after saving.
                    if (!isCreation && RepositoryResource.ResourceID != 0) currentResourceKeyOpinionLeaders = daoResourceKeyOpinionLeader.GetByForeignKey(AuthUserID, RepositoryResource.ResourceID);
                    if (currentResourceKeyOpinionLeaders == null) currentResourceKeyOpinionLeaders = new CERepositoryResourceKeyOpinionLeaders();
                    if (RepositoryResource.ResourceKeyOpinionLeaders == null) RepositoryResource.ResourceKeyOpinionLeaders = new CERepositoryResourceKeyOpinionLeaders();
                    foreach (var row in currentResourceKeyOpinionLeaders.Where(x => !RepositoryResource.ResourceKeyOpinionLeaders.Any(o => o.KeyOpinionLeaderID == x.KeyOpinionLeaderID))) daoResourceKeyOpinionLeader.Delete(AuthUserID, row, cnnTx);
                    foreach (var row in RepositoryResource.ResourceKeyOpinionLeaders) {
                        row.ResourceID = RepositoryResource.ResourceID;
                        daoResourceKeyOpinionLeader.Save(AuthUserID, row, cnnTx);
                    }

                    /* SAVE EVENTS  */
                    var daoResourceEvent = new Data.DataAccess.CDARepositoryResourceEvent();
                    CERepositoryResourceEvents currentResourceEvents = null;
                    if (!isCreation && RepositoryResource.ResourceID != 0) currentResourceEvents = daoResourceEvent.GetByForeignKey(AuthUserID, RepositoryResource.ResourceID);
                    if (currentResourceEvents == null) currentResourceEvents = new CERepositoryResourceEvents();
                    if (RepositoryResource.ResourceEvents == null) RepositoryResource.ResourceEvents = new CERepositoryResourceEvents();
                    foreach (var row in currentResourceEvents.Where(x => !RepositoryResource.ResourceEvents.Any(o => o.EventID == x.EventID))) daoResourceEvent.Delete(AuthUserID, row, cnnTx);
                    foreach (var row in RepositoryResource.ResourceEvents) {
                        row.ResourceID = RepositoryResource.ResourceID;
                        daoResourceEvent.Save(AuthUserID, row, cnnTx);
                    }

                    /* SAVE Activities  */
                    var daoResourceActivity = new Data.DataAccess.CDARepositoryResourceActivity();
                    CERepositoryResourceActivitys currentResourceActivitys = null;
                    if (!isCreation && RepositoryResource.ResourceID != 0) currentResourceActivitys = daoResourceActivity.GetByForeignKey(AuthUserID, RepositoryResource.ResourceID);
                    if (currentResourceActivitys == null) currentResourceActivitys = new CERepositoryResourceActivitys();
                    if (RepositoryResource.ResourceActivities == null) RepositoryResource.ResourceActivities = new CERepositoryResourceActivitys();
                    foreach (var row in currentResourceActivitys.Where(x => !RepositoryResource.ResourceActivities.Any(o => o.ActivityID == x.ActivityID))) daoResourceActivity.Delete(AuthUserID, row, cnnTx);
                    foreach (var row in RepositoryResource.ResourceActivities) {
                        row.ResourceID = RepositoryResource.ResourceID;
                        daoResourceActivity.Save(AuthUserID, row, cnnTx);
                    }
                }

                /* RELOCATE AND DELETE FILES */
                if (deepSave && RepositoryResource is CERepositoryResource_JSON) {
                    // Runs before commit: the entity's directories are initialised and the temp
                    // file, if one was uploaded, is relocated; the single-item list may hold null,
                    // hence the check inside the loop.
                    CERepositoryResource_JSON RepositoryResource_JSON = RepositoryResource as CERepositoryResource_JSON;
                    if (RepositoryResource_JSON != null) {
                        IFileEntity fileEntity = RepositoryResource_JSON;
                        var TempFileItemList = new List<CEFile_JSON> { RepositoryResource_JSON.TempFileItem };
                        CEFile.InitDirectories(fileEntity);
                        foreach(CEFile_JSON TempFileItem in TempFileItemList) {
                            if (TempFileItem != null) {
                                TempFileItem.RelocateFile(fileEntity);
                            }
                        }
                    }
                }

                /* Execute entity handler */
                if (appSettings != null && appSettings.EntityLayerHandler != null) {
                    // The handler receives isCreation as captured on entry, and its return value
                    // replaces the resource that is returned.
                    RepositoryResource = (CERepositoryResource) appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isCreation, RepositoryResource, saveComment, cnnTx, deepSave);
                }

                // Disk deletion waits until after this commit, so files are removed only when the
                // deletion of their records was committed.
                cnnTx.Commit();

                if (deepSave && RepositoryResource is CERepositoryResource_JSON && removeFiles != null && removeFiles.Any()) {
                    CERepositoryResource_JSON RepositoryResource_JSON = RepositoryResource as CERepositoryResource_JSON;
                    foreach(var removeFile in removeFiles) {
                        // Paths are resolved from BaseDestinationFolderPath, and the check above
                        // requires the resource returned by the handler to still be the JSON
                        // subtype.
                        removeFile.DeleteFile(RepositoryResource_JSON.BaseDestinationFolderPath);
                    }
                }

                return RepositoryResource;
            } catch(Exception DatabaseException) {
                cnnTx.Rollback();
                throw DatabaseException;
            }
            finally {
                cnnTx.Close();
            }
        }
        
        /// <summary>
        /// Deletes the resource through the base, then its linked file record in the same
        /// transaction, commits, and only then removes the file from disk.
        /// </summary>
        public override void Delete(int AuthUserID, CEAppSettings appSettings, CERepositoryResource RepositoryResource, CConnectionTx cnnTx) {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try {
                CEFile removeFile = null;
                base.Delete(AuthUserID, appSettings, RepositoryResource, cnnTx);
                if (RepositoryResource != null && RepositoryResource.FileID != null && RepositoryResource.FileID.Value != 0) {
                    CSFile cs = new CSFile();
                    removeFile = cs.GetByPrimaryKey(AuthUserID, RepositoryResource.FileID.Value);
                    if (removeFile != null && removeFile.FileID != 0) {
                        // A failure deleting the file record is swallowed and clears removeFile,
                        // so it does not reach the rollback below and the disk file is kept.
                        try {
                            cs.Delete(AuthUserID, appSettings, removeFile, cnnTx);
                        } catch(Exception) {
                            removeFile = null;
                        }
                    } else {
                        // A missing file, or one returned with FileID 0, leaves nothing to delete
                        // from disk.
                        removeFile = null;
                    }
                }
                cnnTx.Commit();

                if (removeFile != null && RepositoryResource != null) {
                    // Disk errors after the commit are ignored, so they never reach the outer
                    // catch that would call Rollback after committing.
                    try {
                        removeFile.DeleteFile(RepositoryResource);
                    } catch(Exception) { }
                }
                
            } catch(Exception DatabaseException) {
                cnnTx.Rollback();
                throw DatabaseException;
            }
            finally {
                cnnTx.Close();
            }
        }

        /* CUSTOM METHODS */
        public virtual bool IsOwner(int AuthUserID, int ResourceID) {
            // Ownership is decided by the data access layer's IsOwner for this user and resource
            // ID.
            Data.DataAccess.CDARepositoryResource cdaBCRepositoryResource = new Data.DataAccess.CDARepositoryResource();
            return cdaBCRepositoryResource.IsOwner(AuthUserID, ResourceID);
        }
    }
}
