/*
 * Reads the links between resource categories and resources, keyed by CategoryID and ResourceID.
 * The query methods live in a base class in the Generated namespace, and the class in
 * Base.Data.DataAccess derives from it without adding members. Lists can be narrowed by either
 * key, by the platform of the linked resource and, when the flag is 1, by the roles of AuthUserID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAEditorResourceCategoryFileBase : CDABase<CEEditorResourceCategoryFile, CEEditorResourceCategoryFiles>
    {
        /// <summary>
        /// ByKey receives Category_ID before Resource_ID, the order of the key names here.
        /// </summary>
        public CDAEditorResourceCategoryFileBase() : base(null, "CategoryID", "ResourceID") { }

        /// <summary>Links of the resources on the platform.</summary>
        private static CFilter FilterResourcePlatform(int FilterResourcePlatformID)
        {
            // The subquery matches t."ResourceID", so the platform tested is that of the linked
            // resource, not of the category.
            return Join("EXISTS (SELECT 1 FROM \"EditorResourcePlatform\" p WHERE p.\"ResourceID\" = t.\"ResourceID\" AND p.\"PlatformID\" = @p)", FilterResourcePlatformID);
        }

        /// <summary>With 1: links of the resources that have one of the roles of the user (AuthUserID); other values filter nothing.</summary>
        private static CFilter FilterResourceRole(int AuthUserID, int IsFilterResourceRoleID)
        {
            // This uses the same SQL as the role filter of CDAEditorResource. AuthUserID fills @p,
            // and the flag only sets the boolean passed to Where.
            return Where("EXISTS (SELECT 1 FROM \"EditorResourceRole\" r JOIN \"UserRole\" u ON u.\"RoleID\" = r.\"RoleID\" WHERE r.\"ResourceID\" = t.\"ResourceID\" AND u.\"UserID\" = @p)", AuthUserID, IsFilterResourceRoleID == 1);
        }

        public CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID)
        {
            // This overload passes no sort column, ascending order, and zero for both page size
            // and page number, instead of taking them from the caller.
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), FilterResourcePlatform(FilterResourcePlatformID), FilterResourceRole(AuthUserID, IsFilterResourceRoleID) }, null, true, 0, 0);
        }

        public CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, enColEditorResourceCategoryFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // This call uses the same four filters as the short overload but takes the sort and
            // paging values from the caller.
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), FilterResourcePlatform(FilterResourcePlatformID), FilterResourceRole(AuthUserID, IsFilterResourceRoleID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceCategoryFile GetByPrimaryKey(int AuthUserID, int Category_ID, int Resource_ID)
        {
            return ByKey(Category_ID, Resource_ID);
        }

        public CEEditorResourceCategoryFiles GetSearchByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategoryFile SortColumn, bool SortAscending)
        {
            // Search appends the keyword filter and passes paging and sorting to Query in Query's
            // order.
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), FilterResourcePlatform(FilterResourcePlatformID), FilterResourceRole(AuthUserID, IsFilterResourceRoleID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    /// <summary>
    /// Adds nothing to its base; every method comes from CDAEditorResourceCategoryFileBase.
    /// </summary>
    public class CDAEditorResourceCategoryFile : Generated.CDAEditorResourceCategoryFileBase { }
}
