/*
 * Reads editor criteria. The list and search methods filter on foreign type and on the IsEditable
 * and CanDelete flags. They also add two SQL filters: criteria linked to an editor group through
 * EditorGroupCriteria, and criteria on which a group holds an EditorGroupForeignPermission row of
 * the criteria foreign type. Every filter array goes with sort and paging to the inherited Query.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorCriteria : CDABase<CEEditorCriteria, CEEditorCriterias>
    {
        public CDAEditorCriteria() : base("EditorCriteriaID", "EditorCriteriaID") { }

        /// <summary>The criteria linked to the editor group.</summary>
        private static CFilter FilterEditorGroup(int FilterEditorGroupID)
        {
            // The subquery is correlated on t.EditorCriteriaID through EXISTS, so a criteria
            // appears once however many link rows match it.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroupCriteria\" o WHERE o.\"EditorCriteriaID\" = t.\"EditorCriteriaID\" AND o.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        /// <summary>The criteria on which the editor group holds a permission.</summary>
        private static CFilter FilterPermissionEditorGroup(int FilterPermissionEditorGroupID)
        {
            // The foreign type is cast from the enum and written into the SQL text as a number,
            // not bound like @p. This limits permission rows to criteria entities, so EntityID is
            // compared as a criteria id.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroupForeignPermission\" o WHERE o.\"EditorForeignTypeID\" = " + (int)enCEEditorForeignType.EditorCriteria + " AND o.\"EntityID\" = t.\"EditorCriteriaID\" AND o.\"EditorGroupID\" = @p)", FilterPermissionEditorGroupID);
        }

        public CEEditorCriterias GetByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID)
        {
            // Overload without sorting arguments: it passes a null sort column, true, and zeros
            // for page size and number.
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), FilterEditorGroup(FilterEditorGroupID), FilterPermissionEditorGroup(FilterPermissionEditorGroupID) }, null, true, 0, 0);
        }

        public CEEditorCriterias GetByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID, enColEditorCriteria SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), FilterEditorGroup(FilterEditorGroupID), FilterPermissionEditorGroup(FilterPermissionEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorCriteria GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID)
        {
            return ByKey(EditorCriteria_ID);
        }

        public CEEditorCriterias GetSearchByForeignKey(int AuthUserID, int EditorForeignType_ID, int Is_Editable, int Can_Delete, int FilterEditorGroupID, int FilterPermissionEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorCriteria SortColumn, bool SortAscending)
        {
            // PageSize and PageNum precede the sort arguments in this method.
            return Query(new[] { Key("EditorForeignTypeID", EditorForeignType_ID), Flag("IsEditable", Is_Editable), Flag("CanDelete", Can_Delete), FilterEditorGroup(FilterEditorGroupID), FilterPermissionEditorGroup(FilterPermissionEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
