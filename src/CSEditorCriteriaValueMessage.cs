using System;
using System.Collections.Generic;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;
using Base.Business.Service;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    /// <summary>
    /// Saves a criteria value message together with its value message and the child links of that
    /// value message, all inside one transaction.
    /// </summary>
    [Serializable]
    public class CSEditorCriteriaValueMessage : CSEditorCriteriaValueMessageBase
    {

        /// <summary>
        /// It saves the main entity Base.Business.Entities.CEEditorCriteriaValueMessage. If connection is specify then it is the transection and has to be commited else The diffrence with deepsave is 
        /// that it only saves all first level child entities links but not parent
        /// </summary>
        /// <param name="AuthUserID">Is used for permission and auditing</param>
        /// <param name="appSettings">It has to be the same instance what was send to the helper</param>
        /// <param name="EditorCriteriaValueMessage">Object to be saved</param>
        /// <param name="saveComment">Used for auditing</param>
        /// <param name="cnnTx">transaction object. All operations have do through this transection otherway exception thrown</param>
        /// <param name="deepSave">if dessSave then it will save all child entities otherwise it will save only first level</param>
        /// <returns></returns>
        public override Base.Business.Entities.CEEditorCriteriaValueMessage Save(int AuthUserID, CEAppSettings appSettings, Base.Business.Entities.CEEditorCriteriaValueMessage EditorCriteriaValueMessage, string saveComment = "save", CConnectionTx cnnTx = null, bool deepSave = true)
        {
            // Every data access call below must go through this same transaction, so that one
            // commit or rollback covers the whole save.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                bool valueMessageSaved = false;
                bool insert = false;

                Base.Business.Entities.CEEditorCriteriaValueMessage _ret = null;

                CDAValueMessage objValueMessageDA = new CDAValueMessage();

                Base.Business.Service.CSEditorGroupForeignPermission objEditorGroupForeignPermissionSvc = new Base.Business.Service.CSEditorGroupForeignPermission();

                // On insert the value message has to be saved first, because its generated ID
                // becomes this entity's ValueMessageID.
                if (deepSave && EditorCriteriaValueMessage.ValueMessageID == 0) //It is insert
                {

                    if (EditorCriteriaValueMessage.ValueMessageItem != null)
                    {
                        // insert is set only for a new value message, so the old child records are
                        // not loaded further down.
                        if (EditorCriteriaValueMessage.ValueMessageItem.ValueMessageID == 0) insert = true;

                        EditorCriteriaValueMessage.ValueMessageItem = objValueMessageDA.Save(AuthUserID, EditorCriteriaValueMessage.ValueMessageItem, cnnTx);
                        // Keeps the value message from being saved a second time in the deep save
                        // block.
                        valueMessageSaved = true;

                        EditorCriteriaValueMessage.ValueMessageID = EditorCriteriaValueMessage.ValueMessageItem.ValueMessageID;
                        //Save the referance to foreign type EditorGroupForeignPermission
                        objEditorGroupForeignPermissionSvc.DeepSaveAll(AuthUserID, appSettings, insert, enCEEditorForeignType.ValueMessage, EditorCriteriaValueMessage.ValueMessageItem.ValueMessageID, EditorCriteriaValueMessage.ValueMessageItem.EditorGroupForeignPermissions, "save", cnnTx);

                    }

                }

            // A shallow save that is marked as a reference list saves only the referenced entries
            // and skips the parent.
            if (!deepSave && EditorCriteriaValueMessage.IsSaveReferenceList && EditorCriteriaValueMessage.ReferencedCriteriaValueMessage != null)
            {
                //Adding Self refrance for create hierchine hะต. first level self referenced
                CDAEditorCriteriaValueMessage objDA_EditorCriteriaValueMessage = new Data.DataAccess.CDAEditorCriteriaValueMessage();

                //Getting itemes which are marked for saving
                foreach (var item in EditorCriteriaValueMessage.ReferencedCriteriaValueMessage)
                {
                    objDA_EditorCriteriaValueMessage.Save(AuthUserID, item, cnnTx);
                }
            }

                //Save parent object
                if (deepSave || !EditorCriteriaValueMessage.IsSaveReferenceList)
                {
                    // A zero ID here means the insert path above did not run (ValueMessageItem was
                    // null), so the object is returned unsaved.
                    if (EditorCriteriaValueMessage.ValueMessageID != 0)
                        _ret = base.Save(AuthUserID, appSettings, EditorCriteriaValueMessage, saveComment, cnnTx, deepSave);
                    else
                        _ret = EditorCriteriaValueMessage; //In the case of insert i need whole hierchi architech
                }
                else
                    _ret = EditorCriteriaValueMessage;

                // The child collections below read _ret.ValueMessageItem, so a deep save with a
                // null ValueMessageItem throws once it reaches the badges block.
                if (deepSave)
                {
                    if (_ret.ReferencedCriteriaValueMessage != null)
                    {
                        CDAEditorCriteriaValueMessage objDA_EditorCriteriaValueMessage = new Data.DataAccess.CDAEditorCriteriaValueMessage();
                        // Referenced entries take descending orders just below the parent, so a
                        // parent at 10 gives its children 9, 8, 7 and so on.
                        int displayOrder = _ret.DisplayOrder - 1;
                        foreach (var item in _ret.ReferencedCriteriaValueMessage)
                        {
                            item.DisplayOrder = displayOrder--;
                            objDA_EditorCriteriaValueMessage.Save(AuthUserID, item, cnnTx);
                        }
                    }

                    if (_ret.ValueMessageItem != null)
                    {
                        Base.Business.Entities.CEValueMessage objValueMessage = _ret.ValueMessageItem;

                        // Runs only on update, where the value message was not saved by the insert
                        // path.
                        if (valueMessageSaved == false)
                        {
                            if (objValueMessage.ValueMessageID == 0) insert = true;

                            _ret.ValueMessageItem = objValueMessageDA.Save(AuthUserID, objValueMessage, cnnTx);

                            //Save the referance to foreign type EditorGroupForeignPermission
                            objEditorGroupForeignPermissionSvc.DeepSaveAll(AuthUserID, appSettings, insert, enCEEditorForeignType.ValueMessage, objValueMessage.ValueMessageID, objValueMessage.EditorGroupForeignPermissions, "save", cnnTx);

                        }


                    // Info: Saving ValueMessageBadges 0/COneToManyGroupByCollectionConnection

                    //get old records
                    Base.Data.DataAccess.CDAValueMessageBadge objOneToManyDAValueMessageBadge = new Base.Data.DataAccess.CDAValueMessageBadge();
                    // Badges are synced by BadgeID: old links missing from the new list are
                    // deleted, then each item in the new list is saved.
                    Base.Business.Entities.CEValueMessageBadges objOneToManyValueMessageBadgesOldRecords = null;
                    //Do not have to get the old records on the case of insert
                    if (!insert)
                        objOneToManyValueMessageBadgesOldRecords = objOneToManyDAValueMessageBadge.GetByForeignKey(AuthUserID, _ret.ValueMessageItem.ValueMessageID, 0, 0, 0);
                    if (objOneToManyValueMessageBadgesOldRecords == null)
                        objOneToManyValueMessageBadgesOldRecords = new Base.Business.Entities.CEValueMessageBadges();

                    // A null list counts as empty, so on update every existing badge link is
                    // deleted.
                    if (_ret.ValueMessageItem.ValueMessageBadges == null)
                        _ret.ValueMessageItem.ValueMessageBadges = new CEValueMessageBadges();

                    //Getting items which should be deleted
                    foreach (CEValueMessageBadge item in objOneToManyValueMessageBadgesOldRecords.Where(x => !_ret.ValueMessageItem.ValueMessageBadges.Any(o => o.BadgeID == x.BadgeID)))
                    {
                        objOneToManyDAValueMessageBadge.Delete(AuthUserID, item, cnnTx);
                    }

                    foreach (var item in _ret.ValueMessageItem.ValueMessageBadges)
                    {
                        //Assign Link Object to Child one to many collection
                        item.ValueMessageID = _ret.ValueMessageItem.ValueMessageID;
                        objOneToManyDAValueMessageBadge.Save(AuthUserID, item, cnnTx);
                    }




                    // Info: Saving ValueMessageStatements 0/COneToManyGroupByCollectionConnection

                    //get old records
                    Base.Data.DataAccess.CDAValueMessageStatement objOneToManyDAValueMessageStatement = new Base.Data.DataAccess.CDAValueMessageStatement();
                    // Statements are synced by StatementID in the same way as badges.
                    Base.Business.Entities.CEValueMessageStatements objOneToManyValueMessageStatementsOldRecords = null;
                    //Do not have to get the old records on the case of insert
                    if (!insert)
                        objOneToManyValueMessageStatementsOldRecords = objOneToManyDAValueMessageStatement.GetByForeignKey(AuthUserID, _ret.ValueMessageItem.ValueMessageID, 0, 0, 0);
                    if (objOneToManyValueMessageStatementsOldRecords == null)
                        objOneToManyValueMessageStatementsOldRecords = new Base.Business.Entities.CEValueMessageStatements();

                    if (_ret.ValueMessageItem.ValueMessageStatements == null)
                        _ret.ValueMessageItem.ValueMessageStatements = new CEValueMessageStatements();

                    //Getting items which should be deleted
                    foreach (CEValueMessageStatement item in objOneToManyValueMessageStatementsOldRecords.Where(x => !_ret.ValueMessageItem.ValueMessageStatements.Any(o => o.StatementID == x.StatementID)))
                    {
                        objOneToManyDAValueMessageStatement.Delete(AuthUserID, item, cnnTx);
                    }


                    // Maps temporary statement IDs to the real IDs assigned on save. Each
                    // temporary ID may appear only once, because a duplicate makes Add throw.
                    Dictionary<int, int> tempIDsToRealIDs = new Dictionary<int, int>(); //Currently it works only for references

                    Data.DataAccess.CDAStatement objStatementDA = new Data.DataAccess.CDAStatement();
                    foreach (var item in _ret.ValueMessageItem.ValueMessageStatements)
                    {
                        // The statement must be saved before its link, because the link needs the
                        // real StatementID.
                        if (item.TempStatementItem != null)
                        {
                            //It is new insert so save it.
                            item.TempStatementItem = objStatementDA.Save(AuthUserID, item.TempStatementItem, cnnTx);
                            if (item.IsTemp())
                                tempIDsToRealIDs.Add(item.TempID, item.TempStatementItem.StatementID);
                        }

                        //HTML object special rule
                        item.ValueMessageID = _ret.ValueMessageItem.ValueMessageID;
                        // A temporary item with no TempStatementItem throws KeyNotFoundException,
                        // unless an earlier item in the list already registered the same TempID.
                        if (item.IsTemp())
                            item.StatementID = tempIDsToRealIDs[item.TempID];

                        objOneToManyDAValueMessageStatement.Save(AuthUserID, item, cnnTx);
                    }






                    // Info: Saving ValueMessagePlatforms 0/COneToManyGroupByCollectionConnection

                    //get old records
                    Base.Data.DataAccess.CDAValueMessagePlatform objOneToManyDAValueMessagePlatform = new Base.Data.DataAccess.CDAValueMessagePlatform();
                    // Unlike badges and statements, the old platform links are loaded on insert as
                    // well, keyed by this entity's ValueMessageID.
                    Base.Business.Entities.CEValueMessagePlatforms objOneToManyValueMessagePlatformsOldRecords = objOneToManyDAValueMessagePlatform.GetByForeignKey(AuthUserID, _ret.ValueMessageID, 0, 0, 0);
                    if (objOneToManyValueMessagePlatformsOldRecords == null)
                        objOneToManyValueMessagePlatformsOldRecords = new Base.Business.Entities.CEValueMessagePlatforms();

                    if (_ret.ValueMessageItem.ValueMessagePlatforms == null)
                        _ret.ValueMessageItem.ValueMessagePlatforms = new CEValueMessagePlatforms();

                    //Getting items which should be deleted
                    foreach (CEValueMessagePlatform item in objOneToManyValueMessagePlatformsOldRecords.Where(x => !_ret.ValueMessageItem.ValueMessagePlatforms.Any(o => o.PlatformID == x.PlatformID)))
                    {
                        objOneToManyDAValueMessagePlatform.Delete(AuthUserID, item, cnnTx);
                    }

                    foreach (var item in _ret.ValueMessageItem.ValueMessagePlatforms)
                    {
                        //Assign Link Object to Child one to many collection
                        item.ValueMessageID = _ret.ValueMessageItem.ValueMessageID;
                        objOneToManyDAValueMessagePlatform.Save(AuthUserID, item, cnnTx);
                    }

                }

            }
                // Commit happens only after every child save has succeeded. Any exception rolls
                // back all of it, and the connection is closed in every case.
                cnnTx.Commit();
                return _ret;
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
        }
    }
}
