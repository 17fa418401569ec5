/*
 * Fills in an archive's audit fields before handing it to the generated archive save. The shorter
 * Save overloads all lead into the five-argument one, supplying CUtils.GetUserID() as the acting
 * user, null app settings or a null connection where the caller gives none. That overload sets
 * UpdateBy and Username, then calls CSArchiveBase.Save.
 */
using System;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSArchive : CSArchiveBase
    {
        #region Base Class Customizations

        public virtual CEArchive Save(CEArchive Archive, string saveComment)
        {
            // The null argument can only bind to CEAppSettings, so this call goes to the
            // four-argument overload below, which passes a null connection on.
            return Save(CUtils.GetUserID(), null, Archive, saveComment);
        }

        public virtual CEArchive Save(CEArchive Archive, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return Save(CUtils.GetUserID(), null, Archive, saveComment, cnnTx);
        }

        public virtual CEArchive Save(int AuthUserID, CEArchive Archive, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            return Save(AuthUserID, null, Archive, saveComment, cnnTx);
        }

        public virtual CEArchive Save(int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            try
            {
                Archive.UpdateBy = AuthUserID;
                // If the user lookup throws, including when it finds no user and reading Username
                // fails, the catch sets UpdateBy to 0 and Username to empty, and the save still
                // goes ahead.
                Archive.Username = (new CSUser().GetByPrimaryKey(AuthUserID, AuthUserID)).Username;
            }
            catch (Exception)
            {
                Archive.UpdateBy = 0;
                Archive.Username = "";
            }

            return base.Save(AuthUserID, appSettings, Archive, saveComment, cnnTx);
        }

        public virtual CEArchive Save(int AuthUserID, CEAppSettings appSettings, CEArchive Archive, string saveComment)
        {
            return Save(AuthUserID, appSettings, Archive, saveComment, null);
        }

        public void LogArchives(
            int AuthUserID,
            CEAppSettings appSettings,
            IArchiveable entity,
            string SubPath,
            bool DeleteArchive,
            Welravia.Web.Utils.CConnectionTx cnnTx
        )
        {
        }
        #endregion
    }
}
