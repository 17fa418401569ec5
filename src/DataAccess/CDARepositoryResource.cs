using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResource : CDABase<CERepositoryResource, CERepositoryResources>
    {
        public CDARepositoryResource() : base("ResourceID", "ResourceID") { }

        public CERepositoryResources GetByForeignKey(int AuthUserID, int? DocumentType_ID, int? File_ID, int? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, enColRepositoryResource SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("DocumentTypeID", DocumentType_ID), Key("FileID", File_ID), Key("UserID", User_ID), Like("ExternalMD5", SearchExternalMD5), Custom("IsExternalLinkSearch", IsExternalLinkSearch), Custom("ExcludeResourceID", ExcludeResourceID), Like("FileName", SearchFileName) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
        {
            return ByKey(Resource_ID);
        }

        public CERepositoryResources GetSearchByForeignKey(int AuthUserID, int? DocumentType_ID, int? File_ID, int? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, string Keyword, int PageSize, int PageNum, enColRepositoryResource SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("DocumentTypeID", DocumentType_ID), Key("FileID", File_ID), Key("UserID", User_ID), Like("ExternalMD5", SearchExternalMD5), Custom("IsExternalLinkSearch", IsExternalLinkSearch), Custom("ExcludeResourceID", ExcludeResourceID), Like("FileName", SearchFileName), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
