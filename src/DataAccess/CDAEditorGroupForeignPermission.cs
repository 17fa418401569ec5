using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorGroupForeignPermission : CDABase<CEEditorGroupForeignPermission, CEEditorGroupForeignPermissions>
    {
        public CDAEditorGroupForeignPermission() : base("EditorGroupForeignPermissionID", "EditorGroupID", "EditorForeignTypeID", "EntityID") { }

        public CEEditorGroupForeignPermissions GetByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int FilterEntityID, int FilterParentID, enColEditorGroupForeignPermission SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorForeignTypeID", EditorForeignType_ID), Custom("FilterEntityID", FilterEntityID), Custom("FilterParentID", FilterParentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorGroupForeignPermission GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int Entity_ID)
        {
            return ByKey(EditorGroup_ID, EditorForeignType_ID, Entity_ID);
        }

        public CEEditorGroupForeignPermissions GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorForeignType_ID, int FilterEntityID, int FilterParentID, string Keyword, int PageSize, int PageNum, enColEditorGroupForeignPermission SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorForeignTypeID", EditorForeignType_ID), Custom("FilterEntityID", FilterEntityID), Custom("FilterParentID", FilterParentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
