using System;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    /// <summary>
    /// Service for resource-to-category links; adds an optional save of a reference list.
    /// </summary>
    [Serializable()]
    public class CSEditorResourceCategoryFile : Base.Business.Service.Generated.CSEditorResourceCategoryFileBase
    {

        /// <summary>
        /// Queries to save coll of CSEditorResourceCategoryFile objects
        /// </summary>
        /// <param name="AuthUserID">AuthUserID for security check</param>
        /// <param name="EditorResourceCategoryFile">CEEditorResourceCategoryFile object to be saved</param>
        /// <param name="SaveComment">Comments about the save</param>
        /// <param name="cnnTx">Transaction database connection</param>
        /// <param name="deepSave">Indicates whether to perform a deep save or not</param>
        /// <returns>CEEditorResourceCategoryFile</returns>
        public override CEEditorResourceCategoryFile Save(int AuthUserID, CEAppSettings appSettings, CEEditorResourceCategoryFile EditorResourceCategoryFile, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // if Tx is null, create one locally
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {

                // Save the reference list if not deepsave
                if (!deepSave && EditorResourceCategoryFile.IsSaveReferenceList && EditorResourceCategoryFile.ReferencedResourceCategoryFiles != null)
                {
                    CDAEditorResourceCategoryFile o = new CDAEditorResourceCategoryFile();

                    foreach (CEEditorResourceCategoryFile x in EditorResourceCategoryFile.ReferencedResourceCategoryFiles)
                    {
                        o.Save(AuthUserID, x, cnnTx);
                    }
                }

                CEEditorResourceCategoryFile _ret = base.Save(AuthUserID, appSettings, EditorResourceCategoryFile, saveComment, cnnTx, deepSave);

                // Commit covers both the reference list and the record; any failure rolls back
                // both.
                cnnTx.Commit();
                return _ret;
            }
            catch (Exception err)
            {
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
