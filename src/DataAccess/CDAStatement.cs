/*
 * Reads statements. Lists select the statements linked to a value message through a correlated
 * EXISTS filter on ValueMessageStatement, and single statements come from ByKey using the
 * statement ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStatement : CDABase<CEStatement, CEStatements>
    {
        /// <summary>
        /// StatementID is both the first argument and the only key column.
        /// </summary>
        public CDAStatement() : base("StatementID", "StatementID") { }

        /// <summary>The statements linked to the value message.</summary>
        private static CFilter ValueMessage(int ValueMessageID)
        {
            // The subquery refers to t."StatementID", so it depends on the outer query aliasing
            // the statement table as t; EXISTS means a statement linked more than once to the
            // value message still appears only once.
            return Join("EXISTS (SELECT 1 FROM \"ValueMessageStatement\" o WHERE o.\"StatementID\" = t.\"StatementID\" AND o.\"ValueMessageID\" = @p)", ValueMessageID);
        }

        public CEStatements GetByForeignKey(int AuthUserID, int ValueMessageID, enColStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { ValueMessage(ValueMessageID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStatement GetByPrimaryKey(int AuthUserID, int Statement_ID)
        {
            return ByKey(Statement_ID);
        }

        public CEStatements GetSearchByForeignKey(int AuthUserID, int ValueMessageID, string Keyword, int PageSize, int PageNum, enColStatement SortColumn, bool SortAscending)
        {
            // The search reuses the value-message filter and appends the keyword filter.
            return Query(new[] { ValueMessage(ValueMessageID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
