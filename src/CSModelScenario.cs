/*
 * Extends the generated scenario service so property details are loaded and saved together with
 * their scenario. GetByPrimaryKey attaches the detail rows on deep loads. Save reads the previous
 * rows back through GetByPrimaryKey, saves the scenario, then matches incoming details to previous
 * ones by ModelPropertyID and ReferenceIndex. It deletes pairs that are no longer present, updates
 * matches that changed and inserts new ones. The entity layer handler, when configured, runs last,
 * and every write goes through one connection that is committed once.
 */
using Base.Business.Entities;
using System;
using System.Linq;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSModelScenario : CSModelScenarioBase
    {
        #region Base Class Customizations

        public override CEModelScenario GetByPrimaryKey(int AuthUserID, int Scenario_ID, bool Deep_Load)
        {
            CEModelScenario ModelScenario = base.GetByPrimaryKey(AuthUserID, Scenario_ID, Deep_Load);

            // Details load only on a deep load of a scenario that was found and has a non-zero ID;
            // otherwise ModelScenarioPropertyDetails stays as the base load set it.
            if ((Deep_Load) && (ModelScenario != null) && (Scenario_ID != 0))
            {
                CEModelScenarioPropertyDetails ModelScenarioPropertyDetails = null;

                //Get the property details
                ModelScenarioPropertyDetails = new CDAModelScenarioPropertyDetail()
                    .GetByForeignKey(
                        AuthUserID, Scenario_ID, 0, (string)null, 0, null,
                        enColModelScenarioPropertyDetail.ReferenceIndex | enColModelScenarioPropertyDetail.Value, true, 0, 0);
                // An empty collection replaces null, so a deep-loaded scenario always carries an
                // array, possibly empty.
                if (ModelScenarioPropertyDetails == null)
                {
                    ModelScenarioPropertyDetails = new CEModelScenarioPropertyDetails();
                }
                ModelScenario.ModelScenarioPropertyDetails = ModelScenarioPropertyDetails.ToArray();
            }

            return ModelScenario;
        }

        public override CEModelScenario Save(int AuthUserID, CEAppSettings appSettings, CEModelScenario ModelScenario, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            CEModelScenario existingScenario = null;

            Welravia.Web.Utils.CConnectionTx cnn = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Computed before the base save, so the handler below still sees the scenario as
                // new after the save has assigned its ID.
                bool isNew = (ModelScenario.ScenarioID == 0);

                // Reload the ModelScenario - so we have the previous ModelScenarioPropertyDetails
                CEModelScenario previousModelScenario = new CEModelScenario();
                // For new scenarios or shallow saves, the previous scenario stays empty and its
                // null details become an empty array below. Nothing is then deleted, and every
                // incoming detail counts as new.
                if (!isNew & deepSave)
                    previousModelScenario = GetByPrimaryKey(AuthUserID, ModelScenario.ScenarioID, true);

                existingScenario = base.Save(AuthUserID, appSettings, ModelScenario, saveComment, cnn, deepSave);

                if (deepSave && existingScenario.DeepSaveReferences)
                {
                    // Saving scenario property details
                    CDAModelScenarioPropertyDetail dSPD = new CDAModelScenarioPropertyDetail();

                    CEModelScenarioPropertyDetail[] ScenarioPropDetails = ModelScenario.ModelScenarioPropertyDetails;

                    if (ScenarioPropDetails == null)
                    {
                        ScenarioPropDetails = new CEModelScenarioPropertyDetail[0];
                    }

                    if (previousModelScenario.ModelScenarioPropertyDetails == null)
                    {
                        previousModelScenario.ModelScenarioPropertyDetails = new CEModelScenarioPropertyDetail[0];
                    }

                    // Delete old/unusued 
                    foreach (CEModelScenarioPropertyDetail pSPD in previousModelScenario.ModelScenarioPropertyDetails
                                        .Where(x => !ScenarioPropDetails.Any(o =>
                                                        (o.ModelPropertyID == x.ModelPropertyID) && (o.ReferenceIndex == x.ReferenceIndex) ) ))
                    {
                        // A previous detail is deleted when no incoming detail has the same
                        // ModelPropertyID and ReferenceIndex pair. With previous (5,0),(5,1) and
                        // incoming (5,0),(7,0), only (5,1) is removed.
                        dSPD.Delete(AuthUserID, pSPD, cnn);
                    }

                    CEModelScenarioPropertyDetails UpdatedScenarioPropDetails = new CEModelScenarioPropertyDetails();
                    for (int j = 0; j < ScenarioPropDetails.Length; j++)
                    {
                        CEModelScenarioPropertyDetail pSPD = ScenarioPropDetails[j];
                        // Every incoming detail starts as modified; only those that match a
                        // previous row get IsModified recalculated, so unmatched ones are always
                        // saved.
                        pSPD.IsModified = true;

                        // Update the ones which already exist, in Database
                        foreach (CEModelScenarioPropertyDetail SPD in previousModelScenario.ModelScenarioPropertyDetails)
                        {
                            if (SPD.ModelPropertyID == pSPD.ModelPropertyID
                             && SPD.ReferenceIndex == pSPD.ReferenceIndex)
                            {
                                string pSPDValue = CLibraryUtils.ForceString(SPD.Value);
                                string SDPValue = CLibraryUtils.ForceString(pSPD.Value);
                                // A match counts as changed when it belongs to another scenario,
                                // when exactly one of the two values is null, or when their
                                // ForceString forms differ. A previous "10" against an incoming
                                // "10" gives false, so that row is not written.
                                SPD.IsModified = SPD.ScenarioID != ModelScenario.ScenarioID
                                                    || (SPD.Value == null && pSPD.Value != null)
                                                    || (SPD.Value != null && pSPD.Value == null)
                                                    || !SDPValue.Equals(pSPDValue, StringComparison.InvariantCulture);

                                SPD.Value = pSPD.Value;
                                // The previous database object takes the incoming object's place
                                // in the updated list, now holding the incoming value.
                                pSPD = SPD;
                                break;
                            }
                        }

                        UpdatedScenarioPropDetails.Add(pSPD);
                    }

                    // Update or insert new
                    for (int i = 0; i < UpdatedScenarioPropDetails.Count; i++)
                    {
                        var PmodelScenarioPrpoDetail = UpdatedScenarioPropDetails[i];
                        // Uses the saved ScenarioID, so a new scenario's details carry the ID
                        // the save assigned.
                        PmodelScenarioPrpoDetail.ScenarioID = existingScenario.ScenarioID;

                        // Unmodified rows are not written, and saved rows are reset to unmodified
                        // before the list becomes the scenario's details.
                        if (PmodelScenarioPrpoDetail.IsModified)
                        {
                            PmodelScenarioPrpoDetail = dSPD.Save(AuthUserID, PmodelScenarioPrpoDetail, cnn);
                            PmodelScenarioPrpoDetail.IsModified = false;
                        }
                    }

                    // Save the new list of ScenarioPropDetails for further navigation
                    existingScenario.ModelScenarioPropertyDetails = UpdatedScenarioPropDetails.ToArray();
                }

                #region ****** CUSTOMIZABLE/EXTENDABLE ******

                // ModelScenario Save
                if (appSettings != null && appSettings.EntityLayerHandler != null)
                    existingScenario = (CEModelScenario)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isNew, existingScenario, saveComment, cnn, deepSave);

                #endregion

                // The commit comes after the entity layer handler, so a failure in the handler
                // also reaches the rollback below.
                cnn.Commit();
            }
            catch (Exception ex)
            {
                cnn.Rollback();
                throw ex;
            }
            finally
            {
                cnn.Close();
            }

            return existingScenario;
        }

        #endregion
    }
}
