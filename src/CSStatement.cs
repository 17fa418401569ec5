/*
 * Loads and saves statements together with their child collections. GetByPrimaryKey deep-loads the
 * statement's content links (unless it is an export load), reference files, files and repository
 * resources. Any of these that come back null are replaced with empty collections, and each
 * content link gets its content entity attached. Save writes the statement through the base
 * service. For a deep save of a CEStatement_JSON, it also writes contents, content links,
 * reference files and resource links in the same transaction, swapping temporary IDs for real
 * ones. Files of deleted references are removed by DeleteFile only after the commit succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable]
    public class CSStatement : CSStatementBase
    {

        #region Public methods

        /// <summary>
        /// Ordinary loads pass IsExportLoad as false, so they always include the content list and
        /// its content entities.
        /// </summary>
        public override CEStatement GetByPrimaryKey(int AuthUserID, int Statement_ID, bool Deep_Load)
        {
            return GetByPrimaryKey(AuthUserID, Statement_ID, Deep_Load, false);
        }

        /// <summary>
        /// Child collections are loaded only when Deep_Load is set, the base returned an item, and
        /// its StatementID is not 0. IsExportLoad true skips only the content part; reference
        /// files, files and resources still load.
        /// </summary>
        public CEStatement GetByPrimaryKey(int AuthUserID, int Statement_ID, bool Deep_Load, bool IsExportLoad)
        {
            CEStatement _item = base.GetByPrimaryKey(AuthUserID, Statement_ID, Deep_Load);

            if (Deep_Load && _item != null && _item.StatementID != 0)
            {

                if (!IsExportLoad)
                {
                    // Info: Child 0/OneToManyCollectionConnection
                    _item.StatementContentList = new CSStatementContent().GetByForeignKey(AuthUserID, _item.StatementID, 0, enColStatementContent.DisplayOrder, true, 0, 0);
                    if (_item.StatementContentList == null)
                    {
                        _item.StatementContentList = new CEStatementContents();
                    }

                    // All contents of the statement are fetched in one call and indexed by
                    // ContentID, so link rows are matched without a query per row. Dictionary.Add
                    // throws if two contents share a ContentID.
                    CEContents ContentsTemp = new CSContent().GetByForeignKey(AuthUserID, 0, 0, 0, _item.StatementID);
                    var ContentsDict = new Dictionary<int, CEContent>();
                    if (ContentsTemp == null)
                        ContentsTemp = new CEContents();
                    foreach (var item_ in ContentsTemp) { ContentsDict.Add(item_.ContentID, item_); }

                    foreach (var item_ in _item.StatementContentList)
                    {
                        // A link row whose ContentID has no fetched content keeps its
                        // TempContentItem unchanged.
                        if (ContentsDict.ContainsKey(item_.ContentID)) item_.TempContentItem = ContentsDict[item_.ContentID];
                    }
                }



                // Info: Child 0/OneToManyCollectionConnection
                _item.StatementReferenceFiles = new CSReferenceFile().GetByForeignKey(AuthUserID, _item.StatementID, 0, 0, enColReferenceFile.DisplayOrder, true, 0, 0);
                if (_item.StatementReferenceFiles == null)
                {
                    _item.StatementReferenceFiles = new CEReferenceFiles();
                }

                // The file list is ordered by FileName.
                _item.FileList = new CSFile().GetByForeignKey(AuthUserID, -1, _item.StatementID, 2, null, -1, enColFile.FileName, true, 0, 0);
                if (_item.FileList == null)
                {
                    _item.FileList = new CEFiles();
                }

                _item.StatementResources = new CSRepositoryResourceStatement().GetByForeignKey(AuthUserID, 0, _item.StatementID, enColRepositoryResourceStatement.ResourceID, true, 0, 0);
                if (_item.StatementResources == null)
                {
                    _item.StatementResources = new CERepositoryResourceStatements();
                }



            }

            return _item;
        }

        /// <summary>
        /// GetConnectionTx supplies the transaction that every step below writes through. This
        /// method commits it on success, rolls it back and rethrows on any exception, and closes it
        /// in every case.
        /// </summary>
        public override CEStatement Save(int AuthUserID, CEAppSettings appSettings, CEStatement Statement, string saveComment = "Save", CConnectionTx cnnTx = null, bool deepSave = true)
        {
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Taken from the incoming entity before anything is written. Later it lets a new
                // statement skip reading old resource links.
                bool insert = Statement.StatementID == 0;
                // Keyed by FileID so each file is queued once; the queued files are handled after
                // the commit.
                Dictionary<int, CEFile> deleteFilesList = new Dictionary<int, CEFile>();

                CEStatement _item = base.Save(AuthUserID, appSettings, Statement, saveComment, cnnTx, deepSave);

                // Null when the statement does not implement IFileEntity, in which case the files
                // queued for deletion are not removed after the commit.
                IFileEntity objEntityFileInfo = (Statement as IFileEntity);


                //Save sub collections
                if (deepSave && _item is CEStatement_JSON)
                {
                    // Child collections travel only on the JSON subtype, so a plain CEStatement,
                    // or deepSave false, saves just the statement row.
                    CEStatement_JSON objJSON = (CEStatement_JSON)_item;

                    // contentRefIDs maps a content's temporary ID to the ContentID it receives on
                    // save. contentRefDelStatus records ContentIDs already deleted, so content
                    // shared by several removed links is deleted once.
                    Dictionary<int, int> contentRefIDs = null;
                    Dictionary<int, bool> contentRefDelStatus = null;

                    contentRefIDs = new Dictionary<int, int>();
                    contentRefDelStatus = new Dictionary<int, bool>();

                    //Save Content
                    // Info: Saving StatementContentList 1/COneToManyCollectionConnection
                    //Everything will be saved in service class
                    Base.Data.DataAccess.CDAStatementContent objOneToManyDAStatementContent = new Base.Data.DataAccess.CDAStatementContent();
                    Base.Data.DataAccess.CDAContent objOneToManyDAContent = new Base.Data.DataAccess.CDAContent();

                    if (objJSON.StatementContentList == null)
                        objJSON.StatementContentList = new CEStatementContents();

                    if (objJSON.ContentList == null)
                        objJSON.ContentList = new CEContent_JSON[0];

                    // Every content is saved before any link row, so contentRefIDs is complete
                    // when links resolve temporary IDs. Example: a content with temporary ID 3
                    // saved as ContentID 57 lets a link carrying temporary ID 3 be stored with
                    // ContentID 57.
                    for (int i = 0; i < objJSON.ContentList.Length; i++)
                    {
                        CEContent_JSON cont = objJSON.ContentList[i];

                        objOneToManyDAContent.Save(AuthUserID, cont, cnnTx);

                        // A repeated temporary ID makes Dictionary.Add throw, which rolls back the
                        // whole save.
                        if (cont.HasTempID())
                            contentRefIDs.Add(cont.TempContentID, cont.ContentID);
                    }

                    foreach (var item in objJSON.StatementContentList)
                    {
                        // EditType 2 deletes the link and its content, 0 leaves the row untouched,
                        // and any other value saves it.
                        if (item.EditType == 2)
                        {
                            objOneToManyDAStatementContent.Delete(AuthUserID, item, cnnTx);

                            // The content is deleted only if it is attached, has a nonzero ID and
                            // was not already deleted during this save. An exception from that
                            // delete is caught, so the link deletion and the rest of the save go
                            // on.
                            if (item.TempContentItem != null && item.TempContentItem.ContentID != 0 && !contentRefDelStatus.ContainsKey(item.TempContentItem.ContentID))
                            {
                                contentRefDelStatus.Add(item.TempContentItem.ContentID, true);

                                try
                                {
                                    objOneToManyDAContent.Delete(AuthUserID, item.TempContentItem, cnnTx);
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                        else if (item.EditType != 0)
                        {

                            // Points the link at the saved statement, which is how links of a
                            // newly inserted statement get its new ID.
                            item.StatementID = _item.StatementID;

                            // A temporary ID missing from contentRefIDs throws
                            // KeyNotFoundException, which rolls back the transaction.
                            if (item.HasTempContentID())
                                item.ContentID = contentRefIDs[item.TempContentID];

                            objOneToManyDAStatementContent.Save(AuthUserID, item, cnnTx);
                        }
                    }




                    //Save reference
                    // Info: Saving StatementReferenceFiles 1/COneToManyCollectionConnection
                    //Everything will be saved in service class
                    Base.Data.DataAccess.CDAReferenceFile objDAReferenceFile = new Base.Data.DataAccess.CDAReferenceFile();
                    Base.Data.DataAccess.CDAFile objDAFile = new Base.Data.DataAccess.CDAFile();
                    CSFile objSFile = new CSFile();

                    // Fresh maps for the reference pass; contentRefDelStatus now tracks FileIDs
                    // instead of ContentIDs.
                    contentRefIDs = new Dictionary<int, int>();
                    contentRefDelStatus = new Dictionary<int, bool>();

                    // A null reference collection is treated as empty, so nothing is deleted or
                    // saved for it.
                    foreach (var item in objJSON.StatementReferenceFiles ?? new CEReferenceFiles())
                    {
                        if (item.EditType == 2)
                        {
                            objDAReferenceFile.Delete(AuthUserID, item, cnnTx);

                            // Same once-only delete rule as for contents. A successful database
                            // delete also queues the file entity for DeleteFile after the commit.
                            if (item.TempFileItem != null && item.TempFileItem.FileID != 0 && !contentRefDelStatus.ContainsKey(item.TempFileItem.FileID))
                            {
                                contentRefDelStatus.Add(item.TempFileItem.FileID, true);

                                try
                                {
                                    objDAFile.Delete(AuthUserID, item.TempFileItem, cnnTx);
                                    if (!deleteFilesList.ContainsKey(item.TempFileItem.FileID))
                                        deleteFilesList.Add(item.TempFileItem.FileID, item.TempFileItem);
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                        else if (item.EditType != 0)
                        {
                            item.StatementID = _item.StatementID;

                            // The attached file is prepared with OnPreSave and saved through
                            // CSFile with deepSave false before the link row, so the link can take
                            // the file's ID.
                            if (item.TempFileItem != null)
                            {
                                CEFile objFile = item.TempFileItem;
                                objFile.OnPreSave(objEntityFileInfo);
                                objSFile.Save(AuthUserID, appSettings, objFile, "save", cnnTx, false);
                                item.FileID = objFile.FileID;
                            }

                            objDAReferenceFile.Save(AuthUserID, item, cnnTx);
                        }
                    }


                    if (objJSON.StatementReferenceFiles != null)
                    {
                        // Runs after all reference rows are written: the directories are
                        // initialised, then every attached file is relocated for the statement.
                        CEFile.InitDirectories(objEntityFileInfo);

                        foreach (var item in objJSON.StatementReferenceFiles)
                        {
                            if (item.TempFileItem != null)
                                item.TempFileItem.RelocateFile(objEntityFileInfo);
                        }
                    }

                    // Info: Saving StatementResources 0/COneToManyGroupByCollectionConnection

                    //get old records
                    Base.Data.DataAccess.CDARepositoryResourceStatement objOneToManyDARepositoryResourceStatement = new Base.Data.DataAccess.CDARepositoryResourceStatement();
                    // Old resource links are read only for an existing statement; a new one has
                    // none.
                    Base.Business.Entities.CERepositoryResourceStatements objOneToManyRepositoryResourceStatementsOldRecords = null;
                    //Do not have to get the old records on the case of insert
                    if (!insert)
                        objOneToManyRepositoryResourceStatementsOldRecords = objOneToManyDARepositoryResourceStatement.GetByForeignKey(AuthUserID, 0, _item.StatementID);
                    if (objOneToManyRepositoryResourceStatementsOldRecords == null)
                        objOneToManyRepositoryResourceStatementsOldRecords = new Base.Business.Entities.CERepositoryResourceStatements();

                    if (_item.StatementResources == null)
                        _item.StatementResources = new CERepositoryResourceStatements();

                    //Getting items which should be deleted
                    foreach (CERepositoryResourceStatement item in objOneToManyRepositoryResourceStatementsOldRecords.Where(x => !_item.StatementResources.Any(o => o.ResourceID == x.ResourceID)))
                    {
                        objOneToManyDARepositoryResourceStatement.Delete(AuthUserID, item, cnnTx);
                    }

                    foreach (var item in _item.StatementResources)
                    {
                        //Assign Link Object to Child one to many collection
                        item.StatementID = _item.StatementID;
                        objOneToManyDARepositoryResourceStatement.Save(AuthUserID, item, cnnTx);
                    }


                }



                // The commit comes before file deletion, so files are removed only after the
                // database changes are committed.
                cnnTx.Commit();

                // Queued files are removed only on a deep save of a statement that implements
                // IFileEntity.
                if (deepSave && objEntityFileInfo != null)
                {
                    foreach (int id in deleteFilesList.Keys)
                    {
                        deleteFilesList[id].DeleteFile(objEntityFileInfo);
                    }
                }


                return _item;
            }
            catch (Exception ex)
            {
                // Undoes every write made through cnnTx in this call, including child rows, before
                // the exception propagates.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on both paths, after the commit or the rollback.
                cnnTx.Close();
            }
        }
        #endregion

    }
}
