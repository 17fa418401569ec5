/*
 * Reads repository document type rows keyed by DocumentTypeID. The list methods return the types
 * linked to a given component through RepositoryDocumentTypeComponent, the table that
 * CDARepositoryDocumentTypeComponent reads. The search variant adds a keyword term after the
 * component filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryDocumentType : CDABase<CERepositoryDocumentType, CERepositoryDocumentTypes>
    {
        public CDARepositoryDocumentType() : base("DocumentTypeID", "DocumentTypeID") { }

        /// <summary>The document types visible in the component: linked to it in RepositoryDocumentTypeComponent.</summary>
        private static CFilter VisibleIn(int FilterVisibleComponentID)
        {
            // The subquery ties the link row's DocumentTypeID to the outer row t, so a type linked
            // to the component more than once is still listed only once.
            return Join("EXISTS (SELECT 1 FROM \"RepositoryDocumentTypeComponent\" o WHERE o.\"DocumentTypeID\" = t.\"DocumentTypeID\" AND o.\"ComponentID\" = @p)", FilterVisibleComponentID);
        }

        public CERepositoryDocumentTypes GetByForeignKey(int AuthUserID, int FilterVisibleComponentID, enColRepositoryDocumentType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { VisibleIn(FilterVisibleComponentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryDocumentType GetByPrimaryKey(int AuthUserID, int DocumentType_ID)
        {
            return ByKey(DocumentType_ID);
        }

        public CERepositoryDocumentTypes GetSearchByForeignKey(int AuthUserID, int FilterVisibleComponentID, string Keyword, int PageSize, int PageNum, enColRepositoryDocumentType SortColumn, bool SortAscending)
        {
            return Query(new[] { VisibleIn(FilterVisibleComponentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
