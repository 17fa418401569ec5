/*
 * Reads resource-platform link rows, keyed by ResourceID and PlatformID, with an optional filter
 * to resources linked to a category through EditorResourceCategoryFile. The query code sits in a
 * Generated base class, and the public class in Base.Data.DataAccess derives from it unchanged.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAEditorResourcePlatformBase : CDABase<CEEditorResourcePlatform, CEEditorResourcePlatforms>
    {
        public CDAEditorResourcePlatformBase() : base(null, "ResourceID", "PlatformID") { }

        /// <summary>Rows of the resources linked to the category.</summary>
        private static CFilter FilterCategory(int FilterCategoryID)
        {
            // The category test runs on the row's resource, so every platform row of a resource in
            // the category qualifies.
            return Join("EXISTS (SELECT 1 FROM \"EditorResourceCategoryFile\" c WHERE c.\"ResourceID\" = t.\"ResourceID\" AND c.\"CategoryID\" = @p)", FilterCategoryID);
        }

        public CEEditorResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID)
        {
            // The short overload fixes sorting and paging to null, ascending, 0 and 0 rather than
            // taking them from the caller.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("PlatformID", Platform_ID), FilterCategory(FilterCategoryID) }, null, true, 0, 0);
        }

        public CEEditorResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID, enColEditorResourcePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("PlatformID", Platform_ID), FilterCategory(FilterCategoryID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID)
        {
            // Resource_ID comes before Platform_ID, as in the constructor's key list.
            return ByKey(Resource_ID, Platform_ID);
        }

        public CEEditorResourcePlatforms GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, int FilterCategoryID, string Keyword, int PageSize, int PageNum, enColEditorResourcePlatform SortColumn, bool SortAscending)
        {
            // Search appends the keyword filter after the category filter and reorders paging and
            // sorting for Query.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("PlatformID", Platform_ID), FilterCategory(FilterCategoryID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    /// <summary>
    /// Inherits every method of CDAEditorResourcePlatformBase.
    /// </summary>
    public class CDAEditorResourcePlatform : Generated.CDAEditorResourcePlatformBase { }
}
