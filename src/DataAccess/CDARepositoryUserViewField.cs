/*
 * Reads the fields chosen for saved repository views. Lists filter on view ID and field ID, and
 * single rows come from ByKey using both.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryUserViewField : CDABase<CERepositoryUserViewField, CERepositoryUserViewFields>
    {
        /// <summary>
        /// Null first argument, with view ID then field ID as the key columns, matching the order
        /// used in GetByPrimaryKey.
        /// </summary>
        public CDARepositoryUserViewField() : base(null, "ViewID", "FieldID") { }

        public CERepositoryUserViewFields GetByForeignKey(int AuthUserID, int View_ID, int Field_ID, enColRepositoryUserViewField SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both IDs become key filters, and the caller's sort and paging pass through to Query.
            return Query(new[] { Key("ViewID", View_ID), Key("FieldID", Field_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryUserViewField GetByPrimaryKey(int AuthUserID, int View_ID, int Field_ID)
        {
            return ByKey(View_ID, Field_ID);
        }

        public CERepositoryUserViewFields GetSearchByForeignKey(int AuthUserID, int View_ID, int Field_ID, string Keyword, int PageSize, int PageNum, enColRepositoryUserViewField SortColumn, bool SortAscending)
        {
            // The same filters as the list, with the keyword filter added last.
            return Query(new[] { Key("ViewID", View_ID), Key("FieldID", Field_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
