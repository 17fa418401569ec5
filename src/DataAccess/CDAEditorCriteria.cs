using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorCriteria : CDABase<CEEditorCriteria, CEEditorCriterias>
    {
        public CDAEditorCriteria() : base("EditorCriteriaID", "EditorCriteriaID") { }

        public CEEditorCriterias GetByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID)
        {
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), Custom("FilterEditorGroupID", FilterEditorGroupID), Custom("FilterPermissionEditorGroupID", FilterPermissionEditorGroupID) }, null, true, 0, 0);
        }

        public CEEditorCriterias GetByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID, enColEditorCriteria SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), Custom("FilterEditorGroupID", FilterEditorGroupID), Custom("FilterPermissionEditorGroupID", FilterPermissionEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorCriteria GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID)
        {
            return ByKey(EditorCriteria_ID);
        }

        public CEEditorCriterias GetSearchByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorCriteria SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), Custom("FilterEditorGroupID", FilterEditorGroupID), Custom("FilterPermissionEditorGroupID", FilterPermissionEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
