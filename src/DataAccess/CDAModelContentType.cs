/*
 * Reads model content types by ID, or as a list with no filters; the search variant adds only a
 * keyword filter before calling the shared Query helper.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelContentType : CDABase<CEModelContentType, CEModelContentTypes>
    {
        public CDAModelContentType() : base("ModelContentTypeID", "ModelContentTypeID") { }

        public CEModelContentTypes GetByForeignKey(int AuthUserID, enColModelContentType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The empty filter array leaves sorting and paging as the only inputs that shape the
            // list.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelContentType GetByPrimaryKey(int AuthUserID, int ModelContentType_ID)
        {
            return ByKey(ModelContentType_ID);
        }

        public CEModelContentTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModelContentType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
