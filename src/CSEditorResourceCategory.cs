using System;
using System.Collections.Generic;
using System.Linq;
using Welravia.Library;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service {
    /// <summary>
    /// Business (Service) Class for the CEEditorResourceCategory Entity  object
    /// </summary>
    [Serializable]
    public class CSEditorResourceCategory : Generated.CSEditorResourceCategoryBase {

        #region Public Methods

        /// <summary>
        /// Retrieves a specified EditorResourceCategory object from the database
        /// </summary>
        /// <param name="AuthUserID">Authenticating user ID</param>
        /// <param name="Category_ID">Specifies the EditorResourceCategory ID</param>
        /// <param name="Deep_Load">Specifies whether to obtain references</param>
        /// <returns>A fully populated EditorResourceCategory or null if not found</returns>
        public override CEEditorResourceCategory GetByPrimaryKey(int AuthUserID, int Category_ID, bool Deep_Load) {
            return GetByPrimaryKey(AuthUserID, Category_ID, Deep_Load, null);
        }

        public CEEditorResourceCategory GetByPrimaryKey(int AuthUserID, int Category_ID, bool Deep_Load, CEditorResourceCategoryLoadOption LoadOption) {
            CEEditorResourceCategory EditorResourceCategory = base.GetByPrimaryKey(AuthUserID, Category_ID, Deep_Load);
            // Children are loaded only for a deep load of a row that exists; a CategoryID of 0 is
            // treated as not found and is returned without children.
            if (Deep_Load && EditorResourceCategory != null && EditorResourceCategory.CategoryID != 0) {
                // A missing option means the default filters and sorts, and the standard child
                // queries are used instead of the option's own methods.
                if (LoadOption == null) LoadOption = new CEditorResourceCategoryLoadOption();
                CSEditorResourceCategoryComponent CSEditorResourceCategoryComponent = new CSEditorResourceCategoryComponent();
                EditorResourceCategory.EditorResourceCategoryComponents = CSEditorResourceCategoryComponent.GetByForeignKey(AuthUserID, EditorResourceCategory.CategoryID, 0, enColEditorResourceCategoryComponent.Component_ID, true, 0, 0);
                // If no child items exist, create an empty collection to satisfy any code that assumes the collection is not null
                if (EditorResourceCategory.EditorResourceCategoryComponents == null) EditorResourceCategory.EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents();
                // A caller-supplied list method replaces the standard query completely, so the
                // platform and role filters in LoadOption do not apply to it.
                if (LoadOption.MethodEditorResourceCategoryFileList == null)
                    EditorResourceCategory.EditorResourceCategoryFiles = new CSEditorResourceCategoryFile().GetByForeignKey(AuthUserID, EditorResourceCategory.CategoryID, 0, LoadOption.FilterPlatformID, LoadOption.IsFilterRoleID, LoadOption.SortResourceCategoryFile, LoadOption.SortResourceCategoryFileASC, 0, 0);
                else
                    EditorResourceCategory.EditorResourceCategoryFiles = LoadOption.MethodEditorResourceCategoryFileList.Apply();
                // If no child items exist, create an empty collection to satisfy any code that assumes the collection is not null
                if (EditorResourceCategory.EditorResourceCategoryFiles == null) EditorResourceCategory.EditorResourceCategoryFiles = new CEEditorResourceCategoryFiles();
                // Groups the category's resource platforms by ResourceID, so each resource below
                // can pick up its own platform list with a single lookup.
                Dictionary<int, CEEditorResourcePlatforms> resourceDic = new Dictionary<int, CEEditorResourcePlatforms>();
                CEEditorResourcePlatforms cEEditorResourcePlatforms = new CSEditorResourcePlatform().GetByForeignKey(AuthUserID, 0, LoadOption.FilterPlatformID, EditorResourceCategory.CategoryID, enColEditorResourcePlatform.CategoryID | enColEditorResourcePlatform.ResourcePlatformID | enColEditorResourcePlatform.Platform_ID, true, 0, 0);
                if (cEEditorResourcePlatforms == null) cEEditorResourcePlatforms = new CEEditorResourcePlatforms();
                foreach (CEEditorResourcePlatform cEEditorResourcePlatform in cEEditorResourcePlatforms) {
                    CEEditorResourcePlatforms cEEditorResourcePlatformsT = null;
                    // Several platform rows can share one ResourceID; they are added to the same
                    // list in the order the query returned them.
                    if (resourceDic.ContainsKey(cEEditorResourcePlatform.ResourceID)) {
                        cEEditorResourcePlatformsT = resourceDic[cEEditorResourcePlatform.ResourceID];
                    } else {
                        cEEditorResourcePlatformsT = new CEEditorResourcePlatforms();
                        resourceDic.Add(cEEditorResourcePlatform.ResourceID, cEEditorResourcePlatformsT);
                    }
                    cEEditorResourcePlatformsT.Add(cEEditorResourcePlatform);
                }
                if (LoadOption.MethodEditorResourceList == null)
                    EditorResourceCategory.EditorResources = new CSEditorResource().GetByForeignKey(AuthUserID, 0, 0, 0, EditorResourceCategory.CategoryID, LoadOption.FilterPlatformID, LoadOption.IsFilterRoleID, enColEditorResource.CategoryID | enColEditorResource.ComponentID | enColEditorResource.FrameworkID | enColEditorResource.ResourceID, true, 0, 0);
                else
                    EditorResourceCategory.EditorResources = LoadOption.MethodEditorResourceList.Apply();
                // If no child items exist, create an empty collection to satisfy any code that assumes the collection is not null
                if (EditorResourceCategory.EditorResources == null) EditorResourceCategory.EditorResources = new CEEditorResources();
                // Always true here, because the line above replaces null with an empty collection.
                if (EditorResourceCategory.EditorResources != null) {
                    foreach (CEEditorResource CEEditorResource in EditorResourceCategory.EditorResources) {
                        // A resource with no platform rows keeps whatever ResourcePlatforms it
                        // already had; it is not set to an empty list.
                        if (resourceDic.ContainsKey(CEEditorResource.ResourceID)) {
                            CEEditorResource.ResourcePlatforms = resourceDic[CEEditorResource.ResourceID];
                        }
                    }
                }
                // Loads the files attached to this category. The -1 and 4 arguments are passed as
                // they stand to CSFile's lookup.
                EditorResourceCategory.FileList = new CSFile().GetByForeignKey(AuthUserID, -1, EditorResourceCategory.CategoryID, 4, null, -1, enColFile.FileID | enColFile.IsFromCDN | enColFile.OriginalFileName | enColFile.ServerFileName | enColFile.IsZip, true, 0, 0);
                // If no child items exist, create an empty collection to satisfy any code that assumes the collection is not null
                if (EditorResourceCategory.FileList == null) EditorResourceCategory.FileList = new CEFiles();
            } // End - If (Deep_Load == true)
            return EditorResourceCategory;
        } // End - Method

        /// <summary>
        /// <para>Saves EditorResourceCategory object to the database using ADO.NET and commits the changes to the database 
        /// if the code has generated a transaction or leaves the changes pending if a connection or transaction object has been passed into the save method.</para>
        /// If the record contains an EditorResourceCategoryID then an update will be performed otherwise an ADO.NET insert is executed.<br />
        /// Currently the Save method DOES NOT support ADO.NET optimistic concurrency.
        /// </summary>
        /// <param name="AuthUserID">Authenticating user ID</param>
        /// <param name="appSettings">Application Settings for the website - used to get the current database connection string</param>
        /// <param name="EditorResourceCategory">EditorResourceCategory entity object to save in the database</param>
        /// <param name="saveComment">Comment to add to the security change log</param>
        /// <param name="cnnTx">Optional - Allows ADO.NET database connection and transaction objects to be passed 
        /// into the method and optionally committed by the client. Recommended in N-Tier scenarios to keep connection
        /// and transaction open during the full data save.</param>
        /// <param name="deepSave">Specifies whether the child components and files are saved as well</param>
        /// <returns>The saved EditorResourceCategory object</returns>
        public override CEEditorResourceCategory Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategory EditorResourceCategory, string saveComment, CConnectionTx cnnTx, bool deepSave) {
            // Reuses the caller's connection and transaction when one is given; otherwise it opens
            // its own, which the Commit below applies.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try {
                // Save record to database
                CEEditorResourceCategory _ret = null;
                // Captured before base.Save, because the save assigns the new CategoryID; checking
                // afterwards would treat every insert as an update.
                bool _isInsert = (EditorResourceCategory.CategoryID == 0);
                // Referenced categories are saved only on a shallow save with IsSaveReferenceList
                // set; a deep save skips them. They share the same connection and transaction, so
                // they roll back with the category.
                if (!deepSave && EditorResourceCategory.IsSaveReferenceList) {
                    if (EditorResourceCategory.ReferencedResourceCategorys != null) {
                        CDAEditorResourceCategory daEditorResourceCategory = new CDAEditorResourceCategory();
                        foreach (CEEditorResourceCategory _o in EditorResourceCategory.ReferencedResourceCategorys) {
                            daEditorResourceCategory.Save(AuthUserID, _o, cnnTx);
                        }
                    }
                }
                // set the display order. New rows are inserted at the top.
                if (EditorResourceCategory.CategoryID == 0) {
                    // Fetches one row (page 1, size 1) ordered by DisplayOrder; the new row takes
                    // that row's DisplayOrder plus one. Example: if that row has DisplayOrder 7,
                    // the new category gets 8. With no categories at all it starts at 1.
                    CEEditorResourceCategorys oldCategory = GetByForeignKey(AuthUserID, 0, enColEditorResourceCategory.DisplayOrder, false, 1, 1);
                    if (oldCategory.Any()) {
                        EditorResourceCategory.DisplayOrder = oldCategory.First().DisplayOrder+1;
                    } else {
                        EditorResourceCategory.DisplayOrder = 1;
                    }
                }
                _ret = base.Save(AuthUserID, appSettings, EditorResourceCategory, saveComment, cnnTx, deepSave);
                if (deepSave) {
                    // Iterate though list to see what items may need to be deleted
                    CDAEditorResourceCategoryComponent CDAEditorResourceCategoryComponent = new CDAEditorResourceCategoryComponent();
                    CEEditorResourceCategoryComponents EditorResourceCategoryComponents = null;
                    // On an insert there can be no stored children yet, so the lookup is skipped
                    // and the stored list stays empty, which means nothing is deleted.
                    if (!_isInsert) EditorResourceCategoryComponents = CDAEditorResourceCategoryComponent.GetByForeignKey(AuthUserID, _ret.CategoryID, 0, enColEditorResourceCategoryComponent.None, true, 0, 0); // Set the primary key to zero, indicating that all records should be retrived.
                    if (EditorResourceCategoryComponents == null) EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents();
                    if (_ret.EditorResourceCategoryComponents == null) {
                        _ret.EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents();
                    }
                    // Delete all EditorResourceCategoryComponent items in the database, that are not in the Entity
                    foreach (CEEditorResourceCategoryComponent x in EditorResourceCategoryComponents.Where(x => !_ret.EditorResourceCategoryComponents.Any(o => o.ComponentID == x.ComponentID))) {
                        CDAEditorResourceCategoryComponent.Delete(AuthUserID, x, cnnTx);
                    }
                    // Runs after the deletes and stamps the saved CategoryID on each child, so
                    // children of a new category point at the ID that base.Save just produced.
                    foreach (CEEditorResourceCategoryComponent EditorResourceCategoryComponent in _ret.EditorResourceCategoryComponents) {
                        EditorResourceCategoryComponent.CategoryID = _ret.CategoryID;
                        CDAEditorResourceCategoryComponent.Save(AuthUserID, EditorResourceCategoryComponent, cnnTx);
                    }
                    // Iterate though list to see what items may need to be deleted
                    CDAEditorResourceCategoryFile CDAEditorResourceCategoryFile = new CDAEditorResourceCategoryFile();
                    CEEditorResourceCategoryFiles EditorResourceCategoryFiles = null;
                    if (!_isInsert) EditorResourceCategoryFiles = CDAEditorResourceCategoryFile.GetByForeignKey(AuthUserID, _ret.CategoryID, 0, 0, -1, enColEditorResourceCategoryFile.None, true, 0, 0); // Set the primary key to zero, indicating that all records should be retrived.
                    if (EditorResourceCategoryFiles == null) EditorResourceCategoryFiles = new CEEditorResourceCategoryFiles();
                    if (_ret.EditorResourceCategoryFiles == null) {
                        _ret.EditorResourceCategoryFiles = new CEEditorResourceCategoryFiles();
                    }
                    // Delete all EditorResourceCategoryFile items in the database, that are not in the Entity
                    foreach (CEEditorResourceCategoryFile x in EditorResourceCategoryFiles.Where(x => !_ret.EditorResourceCategoryFiles.Any(o => o.ResourceID == x.ResourceID))) {
                        CDAEditorResourceCategoryFile.Delete(AuthUserID, x, cnnTx);
                    }
                    // Every file in the entity is saved again, including unchanged ones, and each
                    // gets the saved category's ID.
                    foreach (CEEditorResourceCategoryFile EditorResourceCategoryFile in _ret.EditorResourceCategoryFiles) {
                        EditorResourceCategoryFile.CategoryID = _ret.CategoryID;
                        CDAEditorResourceCategoryFile.Save(AuthUserID, EditorResourceCategoryFile, cnnTx);
                    }
                } // End - if (deepSave)
                // If a client-controlled DB connection and transaction are not being used, commit the changes
                // connectionTx will be null if the conn and transaction objects were passed in from client
                cnnTx.Commit();
                return(_ret);
            } catch (Exception ex) {
                // Any failure in the referenced saves, the main save or the child sync undoes all
                // of them together.
                cnnTx.Rollback();
                // Rethrowing with "throw ex" resets the exception's stack trace to this line, so
                // the trace no longer shows where in the save the failure began.
                throw ex;
            } finally {
                // Runs on both success and failure, so the connection opened above is closed on
                // every path.
                cnnTx.Close();
            }
        } // End Save Method

        #endregion
    } // End - Class
} // End - Namespace
