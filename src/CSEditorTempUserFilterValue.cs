/*
 * Replaces a user's stored values for one filter in one transaction: selected existing rows are
 * deleted, each supplied row is saved, then the transaction commits. Nothing is selected for
 * deletion unless the user ID is nonzero and the filter ID is non-empty. Any failure rolls back
 * and rethrows, and the connection is closed in every case.
 */
namespace Base.Business.Service {
    using System;
    using System.Collections.Generic;
    using Base.Business.Entities;
    using Welravia.Library;
    using Welravia.Library.Utils;
    using Welravia.Web.Utils;
    
    
    [Serializable()]
    public class CSEditorTempUserFilterValue : Generated.CSEditorTempUserFilterValueBase {
        
        public CEEditorTempUserFilterValues SaveAllByFilterEntityType(int AuthUserID, CEAppSettings appSettings, string FilterID, int EntityTypeID, CEEditorTempUserFilterValues List, bool isCleanupPrevious, bool isCleanupRestrictEntityType, CConnectionTx cnnTx) {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try {
                /* Cleanup Records */
                Data.DataAccess.CDAEditorTempUserFilterValue cdaEditorTempUserFilterValue = new Data.DataAccess.CDAEditorTempUserFilterValue();
                CEEditorTempUserFilterValues dataToDelete = null;
                if (AuthUserID != 0 && CLibraryUtils.ForceString(FilterID) != "") { 
                    // This reduces to isCleanupPrevious || EntityTypeID != 0, so with cleanup off
                    // and entity type 0 no existing rows are removed.
                    if ((!isCleanupPrevious && EntityTypeID != 0) || (isCleanupPrevious)) {
                        // The entity type argument becomes 0 only when previous cleanup is on and
                        // unrestricted; e.g. flags true/false with EntityTypeID 7 query with 0,
                        // while true/true query with 7.
                        dataToDelete = cdaEditorTempUserFilterValue.GetByForeignKey(AuthUserID, AuthUserID, FilterID, isCleanupPrevious && !isCleanupRestrictEntityType ? 0 : EntityTypeID);
                    }
                }
                if (dataToDelete == null) dataToDelete = new CEEditorTempUserFilterValues();
                cdaEditorTempUserFilterValue.Delete(AuthUserID, dataToDelete, cnnTx);

                // A null list still deletes the selected rows and returns an empty collection.
                if (List == null) List = new CEEditorTempUserFilterValues();
                foreach(var row in List) {
                    cdaEditorTempUserFilterValue.Save(AuthUserID, row, cnnTx);
                }

                cnnTx.Commit();

                return List;

            } catch(Exception DatabaseException) {
                cnnTx.Rollback();
                throw DatabaseException;
            }
            finally {
                cnnTx.Close();
            }
        }
    }
}
