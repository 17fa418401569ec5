/*
 * Extends the generated user service so a user's roles, UserActiveDirectory row and classification
 * platform roles are written through the same connection as the user. GetByPrimaryKey reads
 * straight from CDAUser, and Save uses it to reload the previous roles. Save then runs the base
 * save, deletes roles that are no longer present and saves the rest. All of this, including the
 * optional entity layer handler, runs on one connection that is committed once, rolled back on
 * failure and always closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Library.Entities;

namespace Base.Business.Service
{
    [Serializable]
	public class CSUser: CSUserBase
    {
        #region Base Class Customizations

        public override CEUser GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            // Bypasses CSUserBase's lookup and reads through CDAUser directly; Save depends on
            // this to fetch the previous roles.
            return new CDAUser().GetByPrimaryKey(AuthUserID, User_ID, Deep_Load);
        }

        // Overrides the base method to allow the SAVE to put in the UserRoles.
        public override CEUser Save(int AuthUserID, CEAppSettings appSettings, CEUser User, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            CEUser existingUser = null;

            Welravia.Web.Utils.CConnectionTx cnn = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                bool isNew = (User.UserID == 0);

                // Reload the user - so we have the previous roles
                CEUser previousUser = new CEUser();
                // New users and shallow saves keep an empty previous user, so no role is deleted
                // for them.
                if (!isNew & deepSave)
                    previousUser = GetByPrimaryKey(AuthUserID, User.UserID, true);

                existingUser = base.Save(AuthUserID, appSettings, User, saveComment, cnn, deepSave);

                // When an existing user is saved as deleted, its UserActiveDirectory row is
                // deleted if one is found with a non-zero UserID.
                if (existingUser.IsDeleted & !isNew)
                {
                    CDAUserActiveDirectory da = new CDAUserActiveDirectory();
                    CEUserActiveDirectory ada = da.GetByPrimaryKey(AuthUserID, existingUser.UserID);

                    if ((ada != null) && (ada.UserID != 0)) da.Delete(AuthUserID, ada, cnn);

                }

                if (deepSave && User != null)
                {
                    CDAUserRole drole = new CDAUserRole();
                    if (previousUser.UserRoles != null && previousUser.UserRoles.Any())
                    {
                        // A null role list on the saved user becomes empty, so every previous role
                        // is deleted.
                        if (existingUser.UserRoles == null)
                        {
                            existingUser.UserRoles = new List<CEUserRole>().ToArray();
                        }

                        foreach (CEUserRole urole in previousUser.UserRoles
                                        .Where(x => x != null && !existingUser.UserRoles.Any(o => o.RoleID == x.RoleID)))
                        {
                            // Previous roles are compared by RoleID with the roles returned by the
                            // base save. With previous roles 1, 2, 3 and current roles 2, 4, roles
                            // 1 and 3 are deleted.
                            drole.Delete(AuthUserID, urole, cnn);
                        }
                    }
                    // Each current role gets the saved user's ID, which a new user has only after
                    // the base save; the value returned by drole.Save is not written back into
                    // UserRoles.
                    for (int i = 0; existingUser.UserRoles != null && i < existingUser.UserRoles.Length; i++)
                    {
                        var PuserRole = existingUser.UserRoles[i];
                        PuserRole.UserID = existingUser.UserID;
                        PuserRole = drole.Save(AuthUserID, PuserRole, cnn);
                    }

                    if (existingUser.UserActiveDirectory != null)
                    {
                        // The UserActiveDirectory row gets the saved user's ID and is replaced by
                        // the object the data-access save returns.
                        existingUser.UserActiveDirectory.UserID = existingUser.UserID;
                        existingUser.UserActiveDirectory = new CDAUserActiveDirectory().Save(AuthUserID, existingUser.UserActiveDirectory, cnn);
                    }

                    // This step runs only when IsDefinedEntityTable reports the classification
                    // role table as defined.
                    if (new CDAApplicationBase().IsDefinedEntityTable<CEUserClassificationPlatformRole>(AuthUserID))
                    {
                        CDAUserClassificationPlatformRole dclassrole = new CDAUserClassificationPlatformRole();

                        if (previousUser.UserClassificationPlatformRoles == null)
                        {
                            previousUser.UserClassificationPlatformRoles = new CEUserClassificationPlatformRole[0];
                        }

                        if (existingUser.UserClassificationPlatformRoles == null)
                        {
                            existingUser.UserClassificationPlatformRoles = new CEUserClassificationPlatformRole[0];
                        }

                        foreach (CEUserClassificationPlatformRole urole in previousUser.UserClassificationPlatformRoles
                                        .Where(x => !existingUser.UserClassificationPlatformRoles.Any(o => o.RoleID == x.RoleID)))
                        {
                            // Uses the same RoleID comparison as for UserRoles, but both lists
                            // were first set to empty arrays if null.
                            dclassrole.Delete(AuthUserID, urole, cnn);
                        }
                        for (int i = 0; i < existingUser.UserClassificationPlatformRoles.Length; i++)
                        {
                            var PuserclassificationRole = existingUser.UserClassificationPlatformRoles[i];
                            PuserclassificationRole.UserID = existingUser.UserID;
                            PuserclassificationRole = dclassrole.Save(AuthUserID, PuserclassificationRole, cnn);
                            // Unlike UserRoles, each saved classification role is written back
                            // into the array.
                            existingUser.UserClassificationPlatformRoles[i] = PuserclassificationRole;
                        }
                    }
                }

                #region ****** CUSTOMIZABLE/EXTENDABLE ******

                // Additional Code
                // these extra source code lines are used to insert/retrieve additional objects into a result entity object,
                // without changing the framework
                if (appSettings != null && appSettings.EntityLayerHandler != null)
                    existingUser = (CEUser)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isNew, existingUser, saveComment, cnn, deepSave);

                #endregion

                // The commit comes after the role writes and the entity layer handler, so a
                // failure in any of them reaches the rollback below.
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

            return existingUser;
        }

        #region Get Methods

        /// <summary>
        /// Returns the users of the model scenarios.
        /// </summary>
        public CEUsers GetModelScenarioUsers(int AuthUserID, string ModelID, int IsLocked, int RoleID)
        {
            // Passes all four arguments on to CDAUser unchanged.
            return new CDAUser().GetModelScenarioUsers(AuthUserID, ModelID, IsLocked, RoleID);
        }

        #endregion

        #endregion
    }
}
