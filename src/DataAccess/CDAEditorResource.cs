/*
 * Reads editor resources, which refer to repository resources, files and thumbnails through
 * nullable foreign keys. They can be narrowed by category, by platform and by the roles of
 * AuthUserID. The category and platform filters are EXISTS subqueries on their link tables, and
 * the role filter is the one place where AuthUserID reaches the SQL. List methods collect every
 * filter into one array for the base Query.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResource : CDABase<CEEditorResource, CEEditorResources>
    {
        public CDAEditorResource() : base("ResourceID", "ResourceID") { }

        /// <summary>Resources linked to the category.</summary>
        private static CFilter FilterCategory(int FilterCategoryID)
        {
            // Category membership is read from EditorResourceCategoryFile, the same link table
            // that CDAEditorResourceCategoryFile reads.
            return Join("EXISTS (SELECT 1 FROM \"EditorResourceCategoryFile\" c WHERE c.\"ResourceID\" = t.\"ResourceID\" AND c.\"CategoryID\" = @p)", FilterCategoryID);
        }

        /// <summary>Resources on the platform.</summary>
        private static CFilter FilterPlatform(int FilterPlatformID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorResourcePlatform\" p WHERE p.\"ResourceID\" = t.\"ResourceID\" AND p.\"PlatformID\" = @p)", FilterPlatformID);
        }

        /// <summary>With 1: resources that have one of the roles of the user (AuthUserID); other values filter nothing.</summary>
        private static CFilter FilterResourceRole(int AuthUserID, int IsFilterResourceRoleID)
        {
            // AuthUserID, not the flag, is bound to @p, and the flag only becomes the boolean
            // argument of Where. A resource passes when any of its roles is held by the user, so a
            // resource with no EditorResourceRole rows is left out whenever the flag is 1.
            return Where("EXISTS (SELECT 1 FROM \"EditorResourceRole\" r JOIN \"UserRole\" u ON u.\"RoleID\" = r.\"RoleID\" WHERE r.\"ResourceID\" = t.\"ResourceID\" AND u.\"UserID\" = @p)", AuthUserID, IsFilterResourceRoleID == 1);
        }

        public CEEditorResources GetByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, enColEditorResource SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The three nullable IDs are passed to Key as they are, so a null value reaches the
            // base helper unchanged.
            return Query(new[] { Key("RepositoryResourceID", RepositoryResource_ID), Key("FileID", File_ID), Key("ThumbnailFileID", ThumbnailFile_ID), FilterCategory(FilterCategoryID), FilterPlatform(FilterPlatformID), FilterResourceRole(AuthUserID, IsFilterResourceRoleID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
        {
            return ByKey(Resource_ID);
        }

        public CEEditorResources GetSearchByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResource SortColumn, bool SortAscending)
        {
            // Search uses the same six filters as GetByForeignKey, appends the keyword filter, and
            // reorders paging and sorting for Query.
            return Query(new[] { Key("RepositoryResourceID", RepositoryResource_ID), Key("FileID", File_ID), Key("ThumbnailFileID", ThumbnailFile_ID), FilterCategory(FilterCategoryID), FilterPlatform(FilterPlatformID), FilterResourceRole(AuthUserID, IsFilterResourceRoleID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
