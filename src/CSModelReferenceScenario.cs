/*
 * Saves a reference scenario. When its SetIsCurrentFlag or SetIsDefaultFlag is set, it then clears
 * IsCurrent or IsDefault on the other records that GetByForeignKey returns for its ModelID and
 * Tag. Each of those records is cleared by calling this override again with deepSave false and the
 * same connection object. All writes go through cnn, which is committed once at the end, rolled
 * back on any exception and closed in every case.
 */
using Base.Business.Entities;
using Base.Business.Service.Generated;
using System;
using Welravia.Library.Entities;
using Welravia.Library.Utils;

namespace Base.Business.Service
{
    [Serializable]
    public class CSModelReferenceScenario : CSModelReferenceScenarioBase
    {
        #region Base Class Customizations

        public override CEModelReferenceScenario Save(int AuthUserID, CEAppSettings appSettings, CEModelReferenceScenario ModelReferenceScenario, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            CEModelReferenceScenario ExistingReferenceScenario = null;

            // The connection is built from the caller's cnnTx, and every save below, including the
            // calls that clear flags, receives this one object.
            Welravia.Web.Utils.CConnectionTx cnn = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                ExistingReferenceScenario = base.Save(AuthUserID, appSettings, ModelReferenceScenario, saveComment, cnn, deepSave);

                // Flag clearing is skipped when the saved record has UserID 0 or a ModelID whose
                // ForceString form is empty; the base save is still committed.
                if (ExistingReferenceScenario.UserID != 0 && CLibraryUtils.ForceString(ExistingReferenceScenario.ModelID) != "")
                {
                    if (ExistingReferenceScenario.SetIsCurrentFlag)
                    {
                        // The current-flag lookup passes the saved UserID, while the default-flag
                        // lookup below passes 0 in that position, so the two queries differ in
                        // their user argument.
                        CEModelReferenceScenarios ReferenceScenarios = this.GetByForeignKey(AuthUserID, ExistingReferenceScenario.UserID, (short)0, ExistingReferenceScenario.ModelID, 1, -1, ExistingReferenceScenario.Tag, -1, 0, 0, null, 0);
                        if (ReferenceScenarios != null)
                        {
                            for (int i = 0; i < ReferenceScenarios.Count; i++)
                            {
                                var referenceScenario = ReferenceScenarios[i];

                                // Records are matched by ScenarioID, so the saved record is left
                                // untouched even when it appears in the results.
                                if (referenceScenario.ScenarioID != ExistingReferenceScenario.ScenarioID)
                                {
                                    referenceScenario.IsCurrent = false;
                                    // Passing deepSave false means the calls that clear flags skip
                                    // any deep work in the base save.
                                    referenceScenario = Save(AuthUserID, appSettings, referenceScenario, "save - current flag", cnn, false);
                                }
                            }
                        }
                    }

                    if (ExistingReferenceScenario.SetIsDefaultFlag)
                    {
                        CEModelReferenceScenarios ReferenceScenarios = this.GetByForeignKey(AuthUserID, 0, (short)0, ExistingReferenceScenario.ModelID, -1, 1, ExistingReferenceScenario.Tag, -1, 0, 0, null, 0);
                        if (ReferenceScenarios != null)
                        {
                            for (int i = 0; i < ReferenceScenarios.Count; i++)
                            {
                                var referenceScenario = ReferenceScenarios[i];

                                if (referenceScenario.ScenarioID != ExistingReferenceScenario.ScenarioID)
                                {
                                    referenceScenario.IsDefault = false;
                                    referenceScenario = Save(AuthUserID, appSettings, referenceScenario, "save - default flag", cnn, false);
                                }
                            }
                        }
                    }
                }

                cnn.Commit();
            }
            catch (Exception)
            {
                // Using throw; rather than throw ex keeps the original stack trace after the
                // rollback.
                cnn.Rollback();
                throw;
            }
            finally
            {
                cnn.Close();
            }

            return ExistingReferenceScenario;
        }

        #endregion
    }
}
