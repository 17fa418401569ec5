/*
 * Reads the rows that tie a classification platform role to a component. Both list methods build
 * the same four filters: role, component, the nullable user role and the IsActive flag. The search
 * form appends a keyword filter, and each array goes with sort and page settings to the inherited
 * Query. GetByPrimaryKey hands the single id to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClassificationPlatformRoleComponent : CDABase<CEClassificationPlatformRoleComponent, CEClassificationPlatformRoleComponents>
    {
        public CDAClassificationPlatformRoleComponent() : base("RoleComponentID", "RoleComponentID") { }

        public CEClassificationPlatformRoleComponents GetByForeignKey(int AuthUserID, int Role_ID, int Component_ID, int? User_Role_ID, int IsActive, enColClassificationPlatformRoleComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // User_Role_ID is nullable and goes to Key as it is, while IsActive is an int passed
            // to Flag rather than Key.
            return Query(new[] { Key("RoleID", Role_ID), Key("ComponentID", Component_ID), Key("UserRoleID", User_Role_ID), Flag("IsActive", IsActive) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassificationPlatformRoleComponent GetByPrimaryKey(int AuthUserID, int RoleComponent_ID)
        {
            return ByKey(RoleComponent_ID);
        }

        public CEClassificationPlatformRoleComponents GetSearchByForeignKey(int AuthUserID, int Role_ID, int Component_ID, int? User_Role_ID, int IsActive, string Keyword, int PageSize, int PageNum, enColClassificationPlatformRoleComponent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("RoleID", Role_ID), Key("ComponentID", Component_ID), Key("UserRoleID", User_Role_ID), Flag("IsActive", IsActive), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
