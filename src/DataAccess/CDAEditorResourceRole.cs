/*
 * Reads the links between resources and roles, keyed by ResourceID and RoleID. Lists filter on
 * either key, on the category membership of the resource, and on a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResourceRole : CDABase<CEEditorResourceRole, CEEditorResourceRoles>
    {
        public CDAEditorResourceRole() : base(null, "ResourceID", "RoleID") { }

        /// <summary>Rows of the resources linked to the category.</summary>
        private static CFilter FilterCategory(int FilterCategoryID)
        {
            // The category check goes through EditorResourceCategoryFile on the row's ResourceID,
            // so the role takes no part in it.
            return Join("EXISTS (SELECT 1 FROM \"EditorResourceCategoryFile\" c WHERE c.\"ResourceID\" = t.\"ResourceID\" AND c.\"CategoryID\" = @p)", FilterCategoryID);
        }

        public CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID)
        {
            // Without sort or paging arguments, this overload passes null, true, 0 and 0 to Query.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), FilterCategory(FilterCategoryID) }, null, true, 0, 0);
        }

        public CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, enColEditorResourceRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), FilterCategory(FilterCategoryID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceRole GetByPrimaryKey(int AuthUserID, int Resource_ID, int Role_ID)
        {
            // ByKey takes Resource_ID first and Role_ID second, in the order the constructor names
            // the columns.
            return ByKey(Resource_ID, Role_ID);
        }

        public CEEditorResourceRoles GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, string Keyword, int PageSize, int PageNum, enColEditorResourceRole SortColumn, bool SortAscending)
        {
            // Search appends the keyword filter and passes PageSize and PageNum after the sort
            // arguments, in Query's order.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), FilterCategory(FilterCategoryID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
