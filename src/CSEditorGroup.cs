namespace Base.Business.Service
{  using System;
   using System.Collections.Generic;
    using System.Data.SqlClient;


   using Base.Business.Service.Generated;


   using Base.Data.DataAccess;
   using Base.Data.DataAccess.Generated;

   using Base.Business.Entities;
   using Base.Business.Entities.Generated;

   using Welravia.Web.Utils;

   [Serializable]
   public class CSEditorGroup : CSEditorGroupBase
   {  public CSEditorGroup() : base() {}

      //Added getting contents.
      public override CEEditorGroup GetByPrimaryKey(Int32 AuthUserID, Int32 EditorGroup_ID, bool Deep_Load)
      {  //Get the editor group.
         CEEditorGroup _CEEditorGroup = base.GetByPrimaryKey(AuthUserID, EditorGroup_ID, Deep_Load);

         //Get the editor group structure.
         if (_CEEditorGroup != null && Deep_Load && _CEEditorGroup.EditorGroupID != 0)
         {  //Get the items.
            // Sections and group contents are loaded only for a deep load of a group that was
            // found, and are never left null.
            _CEEditorGroup.ContentSections = new CSContent().GetByForeignKey(AuthUserID, 1, _CEEditorGroup.EditorGroupID, 0, 0);

            //Set it to empty collection if null.
            if (_CEEditorGroup.ContentSections == null) {_CEEditorGroup.ContentSections = new CEContents();}

            //Get the groups.
            _CEEditorGroup.GroupContents = new CSEditorGroupContent().GetByForeignKey(AuthUserID, _CEEditorGroup.EditorGroupID, 0, 0, 0, 0, enColEditorGroupContent.All, true, 0, 0);

            //Set it to empty collection if null.
            if (_CEEditorGroup.GroupContents == null) {_CEEditorGroup.GroupContents = new CEEditorGroupContents();}
         }

         return _CEEditorGroup;
      }

      //Note: This is now widly custom to handle nulls for the ID.
      public override CEEditorGroup Save(Int32 AuthUserID, CEAppSettings appSettings, CEEditorGroup EditorGroup, string saveComment, CConnectionTx cnnTx, bool deepSave)
      {  cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
         try
         {  bool IsNew = (EditorGroup.EditorGroupID == 0); // For new items.

            //Do the argument save.
            CEEditorGroup _EditorGroup = base.Save(AuthUserID, appSettings, EditorGroup, saveComment, cnnTx, deepSave);

            //Do any additional save functionality.  The editor group now serves as the JSON.
           if (deepSave && _EditorGroup is CEEditorGroup_JSON)
           {  CEEditorGroup_JSON _EditorGroup_JSON = (CEEditorGroup_JSON)_EditorGroup;
              // Maps each temporary content ID to the ID assigned on save; a duplicate temporary
              // ID throws on Add and rolls back the save.
              Dictionary<int, int> ContentIDList    = new Dictionary<int,int>();
              CDAEditorGroupContent daEditorGroupContent = new CDAEditorGroupContent();
              CDAContent daContent = new CDAContent();

              //Initialize lists.
              if (_EditorGroup_JSON.ContentList == null) {_EditorGroup_JSON.ContentList = new CEContent_JSON[0];}
              if (_EditorGroup_JSON.EditorGroupContentList == null) {_EditorGroup_JSON.EditorGroupContentList = new CEEditorGroupContent_JSON[0];}

              //Save the contents.
              for (int x = 0; x < _EditorGroup_JSON.ContentList.Length; x++)
              {  CEContent_JSON _Content = _EditorGroup_JSON.ContentList[x];

                 //Save the content.
                 daContent.Save(AuthUserID, _Content, cnnTx);

                 //Map the temporary ID to the saved ID.
                 if (_Content.HasTempID())  {ContentIDList.Add(_Content.TempContentID, _Content.ContentID);}
              }

              //Do adds versus updates.
              if (IsNew)
              {  //Deep save the content.
                 for (int x = 0; x < _EditorGroup_JSON.EditorGroupContentList.Length; x++)
                 {  CEEditorGroupContent_JSON _EditorGroupContent = _EditorGroup_JSON.EditorGroupContentList[x];

                    //Set the editor group save values.

                    _EditorGroupContent.EditorGroupID = _EditorGroup.EditorGroupID;
                    // A new group needs every TempParentContentID and TempContentID to be a key
                    // from the content loop above; a missing key throws KeyNotFoundException and
                    // the whole save rolls back.
                    _EditorGroupContent.ParentContentID =  ContentIDList[_EditorGroupContent.TempParentContentID];
                    _EditorGroupContent.ContentID =        ContentIDList[_EditorGroupContent.TempContentID];

                    //Save the editor group item.
                    daEditorGroupContent.Save(AuthUserID, _EditorGroupContent, cnnTx);
                 }

                 //Add the criteria.
                 if (_EditorGroup_JSON.EditorGroupCriteriaList != null)
                 {  //Get the data access objects.
                    CDAEditorGroupCriteria daEditorGroupCriteria = new CDAEditorGroupCriteria();
                    CDAEditorCriteria daEditorCriteria = new CDAEditorCriteria();

                    //Loop through the items.
                    foreach (CEEditorGroupCriteria_JSON _EditorGroupCriteria in _EditorGroup_JSON.EditorGroupCriteriaList)
                    {  //Handle new criteria.
                       // A criteria row with no ID but a temporary item saves that item first so
                       // the row can reference its new ID.
                       if (_EditorGroupCriteria.EditorCriteriaID == 0 && _EditorGroupCriteria.TempEditorCriteriaItem != null)
                       {  //Save the temporary item, then set the criteria ID.
                          daEditorCriteria.Save(AuthUserID, _EditorGroupCriteria.TempEditorCriteriaItem, cnnTx);
                          _EditorGroupCriteria.EditorCriteriaID = _EditorGroupCriteria.TempEditorCriteriaItem.EditorCriteriaID;
                       }

                       //Set the group ID in the item to save.
                       _EditorGroupCriteria.EditorGroupID = _EditorGroup_JSON.EditorGroupID;

                       //Save the editor group criteria.
                       daEditorGroupCriteria.Save(AuthUserID, _EditorGroupCriteria, cnnTx);
                    }
            }

             } else if (_EditorGroup_JSON.RestrictParentContentID != 0)
             {  //Track the content items already deleted.
                  // Several group items may share one content item, so each content ID is deleted
                  // at most once.
                  Dictionary<int,bool> ContentDictionary = new Dictionary<int, bool>();

                  for (int x = 0; x < _EditorGroup_JSON.EditorGroupContentList.Length; x++)
                  {  CEEditorGroupContent_JSON _EditorGroupContent = _EditorGroup_JSON.EditorGroupContentList[x];
                     // EditType 2 deletes, 0 leaves the item untouched, and any other value saves
                     // it.
                     if (_EditorGroupContent.EditType == 2)
                     {  //Delete the editor group item.
                        daEditorGroupContent.Delete(AuthUserID, _EditorGroupContent, cnnTx);
                        if (_EditorGroupContent.ContentItem != null && _EditorGroupContent.ContentItem.ContentID != 0 && !ContentDictionary.ContainsKey(_EditorGroupContent.ContentItem.ContentID))
                        {  ContentDictionary.Add(_EditorGroupContent.ContentItem.ContentID, true);

                           //Delete the content, ignoring any failure.
                           try { daContent.Delete(AuthUserID, _EditorGroupContent.ContentItem, cnnTx); } catch (Exception) { }
                        }
                     }
                     else if (_EditorGroupContent.EditType != 0)
                     {  //Make the changes to update the items.
                        _EditorGroupContent.EditorGroupID = _EditorGroup.EditorGroupID;
                        // Updates only happen when RestrictParentContentID is set, and every saved
                        // item is placed under that parent.
                        _EditorGroupContent.ParentContentID = _EditorGroup_JSON.RestrictParentContentID;
                        // Only items carrying a temporary ID are remapped; their key must exist in
                        // the map, or the save rolls back.
                        if (_EditorGroupContent.HasTempContentID())   {_EditorGroupContent.ContentID = ContentIDList[_EditorGroupContent.TempContentID];}

                        //Save the editor group item.
                        daEditorGroupContent.Save(AuthUserID, _EditorGroupContent, cnnTx);
                     }
                  }
              }
           }

            //Commit the changes.
            cnnTx.Commit();
            return _EditorGroup;
         }
         catch (Exception ex)
         {//Rollback the changes.
            cnnTx.Rollback();
            // Rethrowing this way resets the stack trace to this method.
            throw ex;
         }
         finally
         {//close the connection.
            // Runs after commit or rollback, so the connection is closed on both paths.
            cnnTx.Close();
         }
      }
   }
}
