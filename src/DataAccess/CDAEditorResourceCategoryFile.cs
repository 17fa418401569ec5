using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAEditorResourceCategoryFileBase : CDABase<CEEditorResourceCategoryFile, CEEditorResourceCategoryFiles>
    {
        public CDAEditorResourceCategoryFileBase() : base(null, "CategoryID", "ResourceID") { }

        public CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID)
        {
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), Custom("FilterResourcePlatformID", FilterResourcePlatformID), Custom("IsFilterResourceRoleID", IsFilterResourceRoleID) }, null, true, 0, 0);
        }

        public CEEditorResourceCategoryFiles GetByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, enColEditorResourceCategoryFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), Custom("FilterResourcePlatformID", FilterResourcePlatformID), Custom("IsFilterResourceRoleID", IsFilterResourceRoleID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceCategoryFile GetByPrimaryKey(int AuthUserID, int Category_ID, int Resource_ID)
        {
            return ByKey(Category_ID, Resource_ID);
        }

        public CEEditorResourceCategoryFiles GetSearchByForeignKey(int AuthUserID, int Category_ID, int Resource_ID, int FilterResourcePlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategoryFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("CategoryID", Category_ID), Key("ResourceID", Resource_ID), Custom("FilterResourcePlatformID", FilterResourcePlatformID), Custom("IsFilterResourceRoleID", IsFilterResourceRoleID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    public class CDAEditorResourceCategoryFile : Generated.CDAEditorResourceCategoryFileBase { }
}
