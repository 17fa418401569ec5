/*
 * Reads platform default request role rows, looked up by PlatformID and RoleID together with null
 * as the first base argument. The short GetByForeignKey filters by platform alone, with no sort
 * column and zero paging. The long overload and the search add the role filter and forward the
 * caller's sort and paging, and the search also adds a keyword term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAPlatformDefaultRequestRole : CDABase<CEPlatformDefaultRequestRole, CEPlatformDefaultRequestRoles>
    {
        public CDAPlatformDefaultRequestRole() : base(null, "PlatformID", "RoleID") { }

        public CEPlatformDefaultRequestRoles GetByForeignKey(int AuthUserID, int Platform_ID)
        {
            return Query(new[] { Key("PlatformID", Platform_ID) }, null, true, 0, 0);
        }

        public CEPlatformDefaultRequestRoles GetByForeignKey(int AuthUserID, int Platform_ID, int Role_ID, enColPlatformDefaultRequestRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("PlatformID", Platform_ID), Key("RoleID", Role_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEPlatformDefaultRequestRole GetByPrimaryKey(int AuthUserID, int Platform_ID, int Role_ID)
        {
            // Platform comes first, then role, matching the key order in the constructor.
            return ByKey(Platform_ID, Role_ID);
        }

        public CEPlatformDefaultRequestRoles GetSearchByForeignKey(int AuthUserID, int Platform_ID, int Role_ID, string Keyword, int PageSize, int PageNum, enColPlatformDefaultRequestRole SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("PlatformID", Platform_ID), Key("RoleID", Role_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
