/*
 * Reads editor layout types by their single LayoutTypeID key, either one row by key or as sorted
 * pages that are unfiltered or narrowed by a keyword. Every method forwards straight to the base
 * helpers.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorLayoutType : CDABase<CEEditorLayoutType, CEEditorLayoutTypes>
    {
        public CDAEditorLayoutType() : base("LayoutTypeID", "LayoutTypeID") { }

        public CEEditorLayoutTypes GetByForeignKey(int AuthUserID, enColEditorLayoutType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // An empty filter array passes Query no filters, so only the sort column, direction
            // and paging values shape this call.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorLayoutType GetByPrimaryKey(int AuthUserID, int LayoutType_ID)
        {
            return ByKey(LayoutType_ID);
        }

        public CEEditorLayoutTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColEditorLayoutType SortColumn, bool SortAscending)
        {
            // The search overload takes paging before sorting but hands them to Query in the same
            // order as GetByForeignKey.
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
