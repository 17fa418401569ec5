/*
 * Reads UserRole rows keyed by UserID and RoleID, with an optional filter on the IsUserDeleted
 * column.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserRole : CDABase<CEUserRole, CEUserRoles>
    {
        public CDAUserRole() : base(null, "UserID", "RoleID") { }

        public CEUserRoles GetByForeignKey(int AuthUserID, int User_ID, int Role_ID, int IsUserDeleted, enColUserRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // IsUserDeleted -1 skips that filter. A 1 or 0 is compared as true or false when the
            // column is a bool, and as the number otherwise. Flag throws if the entity has no
            // IsUserDeleted property.
            return Query(new[] { Key("UserID", User_ID), Key("RoleID", Role_ID), Flag("IsUserDeleted", IsUserDeleted) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserRole GetByPrimaryKey(int AuthUserID, int User_ID, int Role_ID)
        {
            return ByKey(User_ID, Role_ID);
        }

        public CEUserRoles GetSearchByForeignKey(int AuthUserID, int User_ID, int Role_ID, int IsUserDeleted, string Keyword, int PageSize, int PageNum, enColUserRole SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Key("RoleID", Role_ID), Flag("IsUserDeleted", IsUserDeleted), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
