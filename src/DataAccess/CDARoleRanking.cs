/*
 * Reads role rankings, which have one row per role ID. Lists filter on that ID, and single rows
 * are fetched through ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARoleRanking : CDABase<CERoleRanking, CERoleRankings>
    {
        /// <summary>
        /// Null first argument and RoleID as the only key column, so the role ID alone selects a
        /// ranking.
        /// </summary>
        public CDARoleRanking() : base(null, "RoleID") { }

        public CERoleRankings GetByForeignKey(int AuthUserID, int Role_ID, enColRoleRanking SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Filters on the same RoleID column that ByKey uses and passes the caller's sort and
            // paging through.
            return Query(new[] { Key("RoleID", Role_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERoleRanking GetByPrimaryKey(int AuthUserID, int Role_ID)
        {
            return ByKey(Role_ID);
        }

        public CERoleRankings GetSearchByForeignKey(int AuthUserID, int Role_ID, string Keyword, int PageSize, int PageNum, enColRoleRanking SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("RoleID", Role_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
