/*
 * Saves a whole list of scenario contents in one transaction. When deepSave is set and ScenarioID
 * is nonzero, stored rows for that scenario that are missing from the list are deleted first, and
 * every item is attached to the scenario. Each item then goes through the base save, and the
 * handler receives the entire list once, with isNew passed as false.
 */
using System;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSModelScenarioContent : Base.Business.Service.Generated.CSModelScenarioContentBase
    {
        public CEModelScenarioContents SaveAll(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContents ModelScenarioContents, int ScenarioID, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            var SavedScenarioContents = (CEModelScenarioContents)null;
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                var _ModelScenarioContent = new CDAModelScenarioContent();

                if (deepSave && ScenarioID != 0)
                {
                    // Delete items that are on the DB but are not on the list
                    var DBModelScenarioContents = _ModelScenarioContent.GetByForeignKey(AuthUserID, 0, ScenarioID) ?? new CEModelScenarioContents();
                    // Rows are matched by ModelScenarioContentID, so an empty list deletes every
                    // stored row for the scenario.
                    foreach (var item in DBModelScenarioContents.Where(x => !ModelScenarioContents.Any(o => o.ModelScenarioContentID == x.ModelScenarioContentID))) _ModelScenarioContent.Delete(AuthUserID, item, cnnTx);
                }

                for (int i = 0; i < ModelScenarioContents.Count; i++)
                {
                    var current = ModelScenarioContents[i];

                    // Insert the mapping to Scenario in Deep Save
                    if (deepSave && ScenarioID != 0) // Attach to Scenario ID
                        current.ScenarioID = ScenarioID;

                    // Each save uses the shared transaction, and its result replaces the input in
                    // the list.
                    current = base.Save(AuthUserID, appSettings, current, saveComment, cnnTx, deepSave);

                    ModelScenarioContents[i] = current;
                }

                // Executes the save on Gateway
                if (appSettings != null && appSettings.EntityLayerHandler != null)
                    ModelScenarioContents = (CEModelScenarioContents)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, false, ModelScenarioContents, saveComment, cnnTx, deepSave);

                // Commit follows the handler call, so a failure there also rolls back the deletes
                // and saves; the handler's result, cast back to the list type, is what gets
                // returned.
                cnnTx.Commit();

                SavedScenarioContents = ModelScenarioContents;

            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }

            return SavedScenarioContents;
        }
    }
}
