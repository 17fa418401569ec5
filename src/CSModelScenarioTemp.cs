/*
 * Saves every item in a list on one connection and writes each save's result back into its list
 * slot. It commits once, after all items have saved. Any exception rolls the connection back and
 * is rethrown, and the connection is closed in all cases.
 */
using System;

using Welravia.Library.Entities;

using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSModelScenarioTemp : CSModelScenarioTempBase
    {
        #region Base Class Customizations

        public CEModelScenarioTemps SaveAll(int AuthUserID, CEAppSettings settings, CEModelScenarioTemps list, string comment)
        {
            Welravia.Web.Utils.CConnectionTx cnn = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(null);

            try
            {
                // Items are saved in list order; an empty list simply commits without saving
                // anything.
                for (int i = 0; i < list.Count; i++)
                    list[i] = this.Save(AuthUserID, settings, list[i], comment, cnn);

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

            // Returns the list holding the results returned by the item saves.
            return list;
        }

        #endregion
    }
}
