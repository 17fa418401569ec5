/*
 * Reads content types without any foreign-key filter. Listing sends an empty filter array to the
 * inherited Query, searching sends a single keyword filter, and a single row is fetched through
 * ByKey by its id.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAContentType : CDABase<CEContentType, CEContentTypes>
    {
        public CDAContentType() : base("ContentTypeID", "ContentTypeID") { }

        public CEContentTypes GetByForeignKey(int AuthUserID, enColContentType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEContentType GetByPrimaryKey(int AuthUserID, int ContentType_ID)
        {
            return ByKey(ContentType_ID);
        }

        public CEContentTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColContentType SortColumn, bool SortAscending)
        {
            // The argument order differs from GetByForeignKey, with paging ahead of sorting.
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
