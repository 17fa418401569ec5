/*
 * Reads Classification rows: one by key, a sorted page with no filters, or a page that matches a
 * keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClassification : CDABase<CEClassification, CEClassifications>
    {
        /// <summary>
        /// The key column name is passed twice, as in the other single-key classes here, so ByKey
        /// takes one id.
        /// </summary>
        public CDAClassification() : base("ClassificationID", "ClassificationID") { }

        public CEClassifications GetByForeignKey(int AuthUserID, enColClassification SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassification GetByPrimaryKey(int AuthUserID, int Classification_ID)
        {
            return ByKey(Classification_ID);
        }

        public CEClassifications GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColClassification SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
