using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryCategory : CDABase<CERepositoryCategory, CERepositoryCategorys>
    {
        public CDARepositoryCategory() : base("CategoryID", "CategoryID") { }

        public CERepositoryCategorys GetByForeignKey(int AuthUserID, int? Context_DocumentType_ID, enColRepositoryCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("Context_DocumentType_ID", Context_DocumentType_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
            return ByKey(Category_ID);
        }

        public CERepositoryCategorys GetSearchByForeignKey(int AuthUserID, int? Context_DocumentType_ID, string Keyword, int PageSize, int PageNum, enColRepositoryCategory SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("Context_DocumentType_ID", Context_DocumentType_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
