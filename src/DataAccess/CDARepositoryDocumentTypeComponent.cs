/*
 * Reads document type and component link rows, looked up by DocumentTypeID and ComponentID with
 * null as the first base argument; these are the rows CDARepositoryDocumentType tests with EXISTS.
 * Every list method filters on both ids, and the search adds a keyword term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryDocumentTypeComponent : CDABase<CERepositoryDocumentTypeComponent, CERepositoryDocumentTypeComponents>
    {
        public CDARepositoryDocumentTypeComponent() : base(null, "DocumentTypeID", "ComponentID") { }

        public CERepositoryDocumentTypeComponents GetByForeignKey(int AuthUserID, int DocumentType_ID, int Component_ID, enColRepositoryDocumentTypeComponent SortColumn, bool SortAscending)
        {
            // Forwards the caller's sort but passes zero page size and number, where the second
            // overload takes them from the caller; that is the only difference between the two.
            return Query(new[] { Key("DocumentTypeID", DocumentType_ID), Key("ComponentID", Component_ID) }, SortColumn, SortAscending, 0, 0);
        }

        public CERepositoryDocumentTypeComponents GetByForeignKey(int AuthUserID, int DocumentType_ID, int Component_ID, enColRepositoryDocumentTypeComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("DocumentTypeID", DocumentType_ID), Key("ComponentID", Component_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryDocumentTypeComponent GetByPrimaryKey(int AuthUserID, int DocumentType_ID, int Component_ID)
        {
            return ByKey(DocumentType_ID, Component_ID);
        }

        public CERepositoryDocumentTypeComponents GetSearchByForeignKey(int AuthUserID, int DocumentType_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColRepositoryDocumentTypeComponent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("DocumentTypeID", DocumentType_ID), Key("ComponentID", Component_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
