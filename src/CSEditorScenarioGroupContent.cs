/*
 * Saves scenario group content and, on a deep save of the JSON variant, reconciles its section
 * contents in the same transaction. The base save runs first. Stored section rows for the saved
 * classification and group are then compared with the incoming list: unmatched stored rows are
 * deleted and the remaining incoming rows are saved. Everything commits together, any exception
 * rolls back and is rethrown, and the connection is always closed.
 */
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using System;
using System.Linq;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSEditorScenarioGroupContent : Base.Business.Service.Generated.CSEditorScenarioGroupContentBase
    {
        public override CEEditorScenarioGroupContent Save(int AuthUserID, CEAppSettings appSettings, CEEditorScenarioGroupContent EditorScenarioGroupContent, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            // if Tx is null, create one locally
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                CEEditorScenarioGroupContent _ret = base.Save(AuthUserID, appSettings, EditorScenarioGroupContent, saveComment, cnnTx, deepSave);
                // Shallow saves and non-JSON entities skip section reconciliation and only commit
                // the base save.
                if (deepSave && _ret is CEEditorScenarioGroupContent_JSON)
                {

                    CEEditorScenarioGroupContent_JSON item = (CEEditorScenarioGroupContent_JSON)_ret;
                    CDAEditorScenarioGroupSectionContent daScenGroupSectionContent = new CDAEditorScenarioGroupSectionContent();
                    CEEditorScenarioGroupSectionContents oldContents = null;
                    // Stored rows are read only when both ClassificationID and ScenarioGroupID are
                    // nonzero; otherwise nothing is deleted.
                    if (_ret.ClassificationID != 0 && _ret.ScenarioGroupID != 0)
                    {
                        oldContents = daScenGroupSectionContent.GetByForeignKey(AuthUserID, _ret.ClassificationID, _ret.ScenarioGroupID, 0, 0);
                    }

                    if (oldContents == null) oldContents = new CEEditorScenarioGroupSectionContents();
                    // A null list becomes empty, which means every stored row found above is
                    // deleted.
                    if (item.SectionContents == null) item.SectionContents = new CEEditorScenarioGroupSectionContent_JSON[] { };
                    // A stored row is deleted when no incoming row matches it on all three of
                    // ClassificationID, ScenarioGroupID and ScenarioSectionID; rows marked Delete do not count.
                    foreach (var x in oldContents.Where(o => item.SectionContents.Any(file => file.EditType != EntityType.Delete && file.ClassificationID == o.ClassificationID &&
                    file.ScenarioGroupID == o.ScenarioGroupID && file.ScenarioSectionID == o.ScenarioSectionID) == false))
                    {
                        daScenGroupSectionContent.Delete(AuthUserID, x, cnnTx);
                    }
                    // Update new entries
                    foreach (CEEditorScenarioGroupSectionContent_JSON secContent in item.SectionContents)
                    {
                        // An incoming row marked Delete is not saved; its stored row was deleted
                        // by the step above.
                        if (secContent.EditType != EntityType.Delete)
                        {
                            // Each saved section row takes the group ID from the saved content.
                            secContent.ScenarioGroupID = _ret.ScenarioGroupID;
                            daScenGroupSectionContent.Save(AuthUserID, secContent, cnnTx);
                        }
                    }
                }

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
