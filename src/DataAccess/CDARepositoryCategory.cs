/*
 * Reads repository category rows keyed by CategoryID. The list methods filter them by a document
 * type context that also takes in categories with no document type, and the search adds a keyword
 * term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryCategory : CDABase<CERepositoryCategory, CERepositoryCategorys>
    {
        public CDARepositoryCategory() : base("CategoryID", "CategoryID") { }

        /// <summary>The categories of the document type and those of no document type, which serve every type.</summary>
        private static CFilter Context(int? Context_DocumentType_ID)
        {
            // With @p = 5 this keeps rows of type 5 and rows with a null DocumentTypeID. If the
            // parameter reaches SQL as null, the equality is never true, and only the rows with no
            // type remain.
            return Join("t.\"DocumentTypeID\" = @p OR t.\"DocumentTypeID\" IS NULL", Context_DocumentType_ID);
        }

        public CERepositoryCategorys GetByForeignKey(int AuthUserID, int? Context_DocumentType_ID, enColRepositoryCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Context(Context_DocumentType_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
            return ByKey(Category_ID);
        }

        public CERepositoryCategorys GetSearchByForeignKey(int AuthUserID, int? Context_DocumentType_ID, string Keyword, int PageSize, int PageNum, enColRepositoryCategory SortColumn, bool SortAscending)
        {
            return Query(new[] { Context(Context_DocumentType_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
