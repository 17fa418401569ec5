/*
 * Reads the rows that link repository resources to events. Each method turns its arguments into an
 * array of column filters and passes it, with sort and paging values, to the inherited Query, or
 * passes key values to ByKey. The paged and search lists append the filters from
 * CDARepositoryResource.OfResource after their own, so the caller's user ID, document type, search
 * text and admin flag also narrow the link rows.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceEvent : CDABase<CERepositoryResourceEvent, CERepositoryResourceEvents>
    {
        /// <summary>
        /// The two names after the first are the key columns, and GetByPrimaryKey passes its values
        /// to ByKey in that same order: resource, then event.
        /// </summary>
        public CDARepositoryResourceEvent() : base("RepositoryResourceEventID", "ResourceID", "EventID") { }

        public CERepositoryResourceEvents GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            // Passes no sort column, ascending order, and zero for both page size and page number,
            // the same values the other short overloads use.
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourceEvents GetByForeignKey(int AuthUserID, int Resource_ID, int Event_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // OfResource gives a sequence of filters rather than one, so it is joined with Concat
            // (hence System.Linq) after the two key filters instead of being placed in the array.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("EventID", Event_ID) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceEvent GetByPrimaryKey(int AuthUserID, int Resource_ID, int Event_ID)
        {
            return ByKey(Resource_ID, Event_ID);
        }

        public CERepositoryResourceEvents GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Event_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceEvent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("EventID", Event_ID), Kw(Keyword) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
