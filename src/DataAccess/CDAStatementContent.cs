/*
 * Reads the links between statements and content items. Lists filter on both IDs, and single rows
 * come from ByKey using statement ID and content ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStatementContent : CDABase<CEStatementContent, CEStatementContents>
    {
        /// <summary>
        /// Null first argument, with statement ID then content ID as the key columns, in the order
        /// GetByPrimaryKey passes to ByKey.
        /// </summary>
        public CDAStatementContent() : base(null, "StatementID", "ContentID") { }

        public CEStatementContents GetByForeignKey(int AuthUserID, int Statement_ID, int Content_ID, enColStatementContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both key filters are built from the arguments, and sort and paging go straight to
            // Query.
            return Query(new[] { Key("StatementID", Statement_ID), Key("ContentID", Content_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStatementContent GetByPrimaryKey(int AuthUserID, int Statement_ID, int Content_ID)
        {
            return ByKey(Statement_ID, Content_ID);
        }

        public CEStatementContents GetSearchByForeignKey(int AuthUserID, int Statement_ID, int Content_ID, string Keyword, int PageSize, int PageNum, enColStatementContent SortColumn, bool SortAscending)
        {
            // Identical to the list except for the trailing keyword filter.
            return Query(new[] { Key("StatementID", Statement_ID), Key("ContentID", Content_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
