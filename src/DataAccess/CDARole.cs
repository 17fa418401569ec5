/*
 * Reads roles. Lists filter through a flag on IsActiveUserFilter and an equality test on RoleName,
 * and single roles come from ByKey using the role ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARole : CDABase<CERole, CERoles>
    {
        /// <summary>
        /// RoleID is both the first argument and the only key column.
        /// </summary>
        public CDARole() : base("RoleID", "RoleID") { }

        public CERoles GetByForeignKey(int AuthUserID, int IsActiveUserFilter, string RoleName, enColRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Flag and Eq build the filters here instead of Key, so the role name is matched as
            // text and IsActiveUserFilter is passed as an int to Flag.
            return Query(new[] { Flag("IsActiveUserFilter", IsActiveUserFilter), Eq("RoleName", RoleName) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERole GetByPrimaryKey(int AuthUserID, int Role_ID)
        {
            return ByKey(Role_ID);
        }

        public CERoles GetSearchByForeignKey(int AuthUserID, int IsActiveUserFilter, string RoleName, string Keyword, int PageSize, int PageNum, enColRole SortColumn, bool SortAscending)
        {
            // The search reuses the list's two filters and appends the keyword filter.
            return Query(new[] { Flag("IsActiveUserFilter", IsActiveUserFilter), Eq("RoleName", RoleName), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
