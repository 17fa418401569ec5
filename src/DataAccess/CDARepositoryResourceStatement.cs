/*
 * Reads the links between repository resources and statements. Its four GetByForeignKey overloads
 * build the same resource and statement key filters and differ only in how much of Query's sort
 * and paging arguments they fill. The search adds a keyword filter, and single rows come from
 * ByKey using the resource and statement IDs.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceStatement : CDABase<CERepositoryResourceStatement, CERepositoryResourceStatements>
    {
        /// <summary>
        /// The key is resource ID, then statement ID, in the order GetByPrimaryKey passes them to
        /// ByKey.
        /// </summary>
        public CDARepositoryResourceStatement() : base(null, "ResourceID", "StatementID") { }

        public CERepositoryResourceStatements GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        /// <summary>
        /// Adds the statement filter to the resource filter but still passes no sort column and
        /// zero paging values.
        /// </summary>
        public CERepositoryResourceStatements GetByForeignKey(int AuthUserID, int Resource_ID, int Statement_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StatementID", Statement_ID) }, null, true, 0, 0);
        }

        /// <summary>
        /// Takes a sort column and direction but keeps page size and page number at 0, as the
        /// unsorted overloads do.
        /// </summary>
        public CERepositoryResourceStatements GetByForeignKey(int AuthUserID, int Resource_ID, int Statement_ID, enColRepositoryResourceStatement SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StatementID", Statement_ID) }, SortColumn, SortAscending, 0, 0);
        }

        /// <summary>
        /// The only overload that passes the caller's page size and page number through to Query.
        /// </summary>
        public CERepositoryResourceStatements GetByForeignKey(int AuthUserID, int Resource_ID, int Statement_ID, enColRepositoryResourceStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StatementID", Statement_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceStatement GetByPrimaryKey(int AuthUserID, int Resource_ID, int Statement_ID)
        {
            return ByKey(Resource_ID, Statement_ID);
        }

        public CERepositoryResourceStatements GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Statement_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceStatement SortColumn, bool SortAscending)
        {
            // The keyword filter is the last element of the array, after the two key filters.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StatementID", Statement_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
