using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryDocumentType : CDABase<CERepositoryDocumentType, CERepositoryDocumentTypes>
    {
        public CDARepositoryDocumentType() : base("DocumentTypeID", "DocumentTypeID") { }

        public CERepositoryDocumentTypes GetByForeignKey(int AuthUserID, int FilterVisibleComponentID, enColRepositoryDocumentType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("FilterVisibleComponentID", FilterVisibleComponentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryDocumentType GetByPrimaryKey(int AuthUserID, int DocumentType_ID)
        {
            return ByKey(DocumentType_ID);
        }

        public CERepositoryDocumentTypes GetSearchByForeignKey(int AuthUserID, int FilterVisibleComponentID, string Keyword, int PageSize, int PageNum, enColRepositoryDocumentType SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("FilterVisibleComponentID", FilterVisibleComponentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
