using System;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    /// <summary>
    /// Extends the generated service with single-active-role reassignment.
    /// </summary>
    [Serializable()]
    public class CSUserClassificationPlatformRole : Base.Business.Service.Generated.CSUserClassificationPlatformRoleBase
    {
        /// <summary>
        /// Saves the user's role link and removes the user's other links in the same classification
        /// and platform.
        /// </summary>
        public virtual CEUserClassificationPlatformRole ReassignPlatformRole(int AuthUserID, CEAppSettings appSettings, CEUserClassificationPlatformRole UserClassificationPlatformRole, string saveComment, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                var _DB = new CDAUserClassificationPlatformRole();

                // Find Available Roles for specific User in specific Platform/Classification
                CEUserClassificationPlatformRoles UserClassificationPlatformRoles = null;

                // With a zero UserID, zero RoleID or unresolved role, nothing is deleted and only
                // the save runs.
                if (UserClassificationPlatformRole.UserID != 0 && UserClassificationPlatformRole.RoleID != 0)
                {
                    var _p = new CDAClassificationPlatformRole();
                    var Role = _p.GetByPrimaryKey(AuthUserID, UserClassificationPlatformRole.RoleID);

                    if (Role != null && Role.ClassificationID != 0 && Role.PlatformID != 0)
                        UserClassificationPlatformRoles = _DB.GetByForeignKey(AuthUserID, UserClassificationPlatformRole.UserID, 0, Role.ClassificationID, Role.PlatformID);
                }

                if (UserClassificationPlatformRoles == null)
                    UserClassificationPlatformRoles = new CEUserClassificationPlatformRoles();

                // Delete any relationship previous to this context
                // ex: user has "Admin" and "Manager" role, these 2 roles are in the same Classification and Platform so
                // only 1 role will be active at the same time: changing the role results in removing the other relationship
                foreach (var _item in UserClassificationPlatformRoles)
                    if (_item.RoleClassificationID != UserClassificationPlatformRole.RoleClassificationID)
                        _DB.Delete(AuthUserID, _item, cnnTx);

                // Add new role
                UserClassificationPlatformRole = _DB.Save(AuthUserID, UserClassificationPlatformRole, cnnTx);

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

            return UserClassificationPlatformRole;
        }
    }
}
