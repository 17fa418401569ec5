/*
 * Saves a default request role and, when asked, keeps it the only default role for its platform by
 * deleting that platform's other rows in the same transaction.
 */
using System;
using Base.Business.Entities;
using Welravia.Web.Utils;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSPlatformDefaultRequestRole : Base.Business.Service.Generated.CSPlatformDefaultRequestRoleBase
    {
        public CEPlatformDefaultRequestRole Save(int AuthUserID, CEAppSettings appSettings, CEPlatformDefaultRequestRole PlatformDefaultRequestRole, string saveComment, CConnectionTx cnnTx, bool deepSave, bool isForceDistinctPlatform)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            var _item = (CEPlatformDefaultRequestRole)null;

            try
            {
                // Saved first so the PlatformID and RoleID checked below come from the saved row.
                _item = base.Save(AuthUserID, appSettings, PlatformDefaultRequestRole, saveComment, cnnTx, deepSave);

                if (isForceDistinctPlatform)
                {
                    var _platformDefaultRequestRole = new CDAPlatformDefaultRequestRole();

                    // Delete other Platform Default RequestRole (except this one) with the same PlatformID
                    var Items = _platformDefaultRequestRole.GetByForeignKey(AuthUserID, _item.PlatformID);
                    if (Items != null)
                        foreach (var other in Items)
                        {
                            // Rows sharing the saved RoleID survive; for example, with roles 1 and
                            // 2 on platform 3, saving role 2 with the flag deletes the role 1 row.
                            if (other.PlatformID == _item.PlatformID && other.RoleID != _item.RoleID)
                                _platformDefaultRequestRole.Delete(AuthUserID, other, cnnTx);
                        }
                }
                
                // Commit covers both the save and the deletes; any exception rolls back both.
                cnnTx.Commit();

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

            return _item;
        }
    }
}
