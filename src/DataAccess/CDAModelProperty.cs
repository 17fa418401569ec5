/*
 * Reads model property rows through the shared CDABase query helpers. It can fetch one row by the
 * ModelPropertyID key, or return a sorted, paged list narrowed to one ModelID, with the search
 * variant adding a keyword term to the same filter list.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelProperty : CDABase<CEModelProperty, CEModelPropertys>
    {
        public CDAModelProperty() : base("ModelPropertyID", "ModelPropertyID") { }

        public CEModelPropertys GetByForeignKey(int AuthUserID, string ModelID, enColModelProperty SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Eq("ModelID", ModelID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelProperty GetByPrimaryKey(int AuthUserID, int ModelProperty_ID)
        {
            return ByKey(ModelProperty_ID);
        }

        public CEModelPropertys GetSearchByForeignKey(int AuthUserID, string ModelID, string Keyword, int PageSize, int PageNum, enColModelProperty SortColumn, bool SortAscending)
        {
            // The filters are those of GetByForeignKey plus the keyword term, but this signature
            // takes paging before the sort arguments.
            return Query(new[] { Eq("ModelID", ModelID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
