/*
 * Reads the permissions an editor group holds on entities of a foreign type. Rows are keyed by
 * group, foreign type and entity id. Key filters cover those three, an SQL filter lists
 * permissions on the value messages of one criteria, and the search form adds a keyword.
 * GetByPrimaryKey passes all three key values to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorGroupForeignPermission : CDABase<CEEditorGroupForeignPermission, CEEditorGroupForeignPermissions>
    {
        public CDAEditorGroupForeignPermission() : base("EditorGroupForeignPermissionID", "EditorGroupID", "EditorForeignTypeID", "EntityID") { }

        /// <summary>The permissions on the value messages of the criteria: the entities whose parent is that criteria.</summary>
        private static CFilter FilterParent(int FilterParentID)
        {
            // The value message foreign type is written into the SQL as a number taken from the
            // enum, so EntityID is read as a ValueMessageID. With FilterParentID 3, the result
            // holds permissions on the value messages linked to criteria 3 in
            // EditorCriteriaValueMessage.
            return Join("t.\"EditorForeignTypeID\" = " + (int)enCEEditorForeignType.ValueMessage + " AND EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o WHERE o.\"ValueMessageID\" = t.\"EntityID\" AND o.\"EditorCriteriaID\" = @p)", FilterParentID);
        }

        public CEEditorGroupForeignPermissions GetByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int FilterEntityID, int FilterParentID, enColEditorGroupForeignPermission SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorForeignTypeID", EditorForeignType_ID), Key("EntityID", FilterEntityID), FilterParent(FilterParentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorGroupForeignPermission GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int Entity_ID)
        {
            // The order must match the constructor: group, foreign type, entity.
            return ByKey(EditorGroup_ID, EditorForeignType_ID, Entity_ID);
        }

        public CEEditorGroupForeignPermissions GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int FilterEntityID, int FilterParentID, string Keyword, int PageSize, int PageNum, enColEditorGroupForeignPermission SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorForeignTypeID", EditorForeignType_ID), Key("EntityID", FilterEntityID), FilterParent(FilterParentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
