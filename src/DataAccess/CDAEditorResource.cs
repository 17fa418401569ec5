using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResource : CDABase<CEEditorResource, CEEditorResources>
    {
        public CDAEditorResource() : base("ResourceID", "ResourceID") { }

        public CEEditorResources GetByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, enColEditorResource SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("RepositoryResourceID", RepositoryResource_ID), Key("FileID", File_ID), Key("ThumbnailFileID", ThumbnailFile_ID), Custom("FilterCategoryID", FilterCategoryID), Custom("FilterPlatformID", FilterPlatformID), Custom("IsFilterResourceRoleID", IsFilterResourceRoleID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
        {
            return ByKey(Resource_ID);
        }

        public CEEditorResources GetSearchByForeignKey(int AuthUserID, int? RepositoryResource_ID, int? File_ID, int? ThumbnailFile_ID, int FilterCategoryID, int FilterPlatformID, int IsFilterResourceRoleID, string Keyword, int PageSize, int PageNum, enColEditorResource SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("RepositoryResourceID", RepositoryResource_ID), Key("FileID", File_ID), Key("ThumbnailFileID", ThumbnailFile_ID), Custom("FilterCategoryID", FilterCategoryID), Custom("FilterPlatformID", FilterPlatformID), Custom("IsFilterResourceRoleID", IsFilterResourceRoleID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
