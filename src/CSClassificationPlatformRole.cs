/*
 * Extends the generated role service so that a deep load fills the role's component list and a
 * deep save writes that list back. Save reads the stored role with its components, saves the role,
 * deletes stored components missing from the new list, then saves each listed component and calls
 * the handler on it. All of this runs on one connection that is committed at the end or rolled
 * back on any exception.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSClassificationPlatformRole : Base.Business.Service.Generated.CSClassificationPlatformRoleBase
    {
        /// <summary>
        /// Components are loaded only on a deep load of a found role with a nonzero RoleID;
        /// otherwise the base result is returned unchanged.
        /// </summary>
        public override CEClassificationPlatformRole GetByPrimaryKey(int AuthUserID, int Role_ID, bool Deep_Load)
        {
            CEClassificationPlatformRole _item = base.GetByPrimaryKey(AuthUserID, Role_ID, Deep_Load);

            if (Deep_Load && _item != null)
            {
                if (_item.RoleID != 0)
                {
                    // RoleComponents
                    var RoleComponents = new CSClassificationPlatformRoleComponent().GetByForeignKey(AuthUserID, _item.RoleID, 0, 0, -1, enColClassificationPlatformRoleComponent.Name, true, 0, 0) ?? new CEClassificationPlatformRoleComponents();
                    _item.RoleComponents = RoleComponents.ToArray();
                }
            }

            return _item;
        }

        public override CEClassificationPlatformRole Save(int AuthUserID, CEAppSettings appSettings, CEClassificationPlatformRole ClassificationPlatformRole, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            var _item = (CEClassificationPlatformRole)null;
            var cnn = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Checking if it is an existing object
                bool IsNew = ClassificationPlatformRole.RoleID == 0;

                // Putting the DB items into a object, to be used by Entity Layer
                var DB_Item = new CEClassificationPlatformRole();
                if (!IsNew && deepSave)
                {
                    // Read before base.Save changes anything, through this class's
                    // GetByPrimaryKey, so the stored components are included; a missing row falls
                    // back to an empty role, so nothing is deleted.
                    DB_Item = this.GetByPrimaryKey(AuthUserID, ClassificationPlatformRole.RoleID, true);

                    if (DB_Item == null)
                        DB_Item = new CEClassificationPlatformRole();
                }

                // Saves the object
                _item = base.Save(AuthUserID, appSettings, ClassificationPlatformRole, saveComment, cnn, deepSave);

                if (deepSave)
                {
                    // A null component list on the saved role counts as empty, so the delete step
                    // below removes every stored component.
                    var _roleComponents = new CEClassificationPlatformRoleComponents();

                    CDAClassificationPlatformRoleComponent _ClassificationPlatformRoleComponent = new CDAClassificationPlatformRoleComponent();

                    // This condition has to be done because the SP sends back JSON data with relationship items as string
                    if (_item is CEClassificationPlatformRole_JSON)
                        _roleComponents.AddRange(((CEClassificationPlatformRole_JSON)_item).RoleComponents ?? new CEClassificationPlatformRoleComponent[0]);
                    else
                        _roleComponents.AddRange(_item.RoleComponents ?? new CEClassificationPlatformRoleComponent[0]);


                    #region RoleComponent

                    if (DB_Item.RoleComponents == null)
                        DB_Item.RoleComponents = new CEClassificationPlatformRoleComponent[] { };

                    // Matched by RoleComponentID: with stored 5 and 7 and incoming 7 plus a new
                    // one with ID 0, 5 is deleted, 7 is updated and the new one is inserted.
                    foreach (var Item in DB_Item.RoleComponents.Where(x => !_roleComponents.Any(o => o.RoleComponentID == x.RoleComponentID)))
                    {
                        _ClassificationPlatformRoleComponent.Delete(AuthUserID, Item, cnn);
                    }

                    for (int i = 0; i < _roleComponents.Count; i++)
                    {
                        var __ClassificationPlatformRoleComponent = _roleComponents[i];

                        // Taken before Save, which may assign the ID, so the handler learns
                        // whether the component was inserted.
                        bool IsNewSub = __ClassificationPlatformRoleComponent.RoleComponentID == 0;

                        // Ties each component to the saved role's ID, which matters for a new role
                        // whose input RoleID was 0.
                        __ClassificationPlatformRoleComponent.RoleID = _item.RoleID;
                        __ClassificationPlatformRoleComponent = _ClassificationPlatformRoleComponent.Save(AuthUserID, __ClassificationPlatformRoleComponent, cnn);
                        
                        // The handler runs for each saved component.
                        if (appSettings != null && appSettings.EntityLayerHandler != null)
                            appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, IsNewSub, __ClassificationPlatformRoleComponent, saveComment, cnn, deepSave);
                        
                        // The saved copy replaces the input so the returned role carries what Save
                        // returned.
                        _roleComponents[i] = __ClassificationPlatformRoleComponent;
                    }

                    _item.RoleComponents = _roleComponents.ToArray();
                    #endregion
                }

                // Commit waits for the role and every component write; any exception rolls all of
                // them back and is rethrown, and the connection is closed either way.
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

            return _item;
        }
    }
}
