/*
 * Reads classification platform roles. The queries sit in a base class in the Generated namespace,
 * and an empty subclass in Base.Data.DataAccess exposes them under the shorter name. Both list
 * methods build one filter array from the classification, platform and name arguments and pass it,
 * with sorting and paging, to the inherited Query. GetByPrimaryKey hands the single role id to
 * ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAClassificationPlatformRoleBase : CDABase<CEClassificationPlatformRole, CEClassificationPlatformRoles>
    {
        public CDAClassificationPlatformRoleBase() : base("RoleID", "RoleID") { }

        public CEClassificationPlatformRoles GetByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, string Name, enColClassificationPlatformRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("PlatformID", Platform_ID), Eq("Name", Name) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassificationPlatformRole GetByPrimaryKey(int AuthUserID, int Role_ID)
        {
            return ByKey(Role_ID);
        }

        public CEClassificationPlatformRoles GetSearchByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, string Name, string Keyword, int PageSize, int PageNum, enColClassificationPlatformRole SortColumn, bool SortAscending)
        {
            // Same filters as GetByForeignKey plus a keyword filter; here PageSize and PageNum
            // come before the sort arguments, not after.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("PlatformID", Platform_ID), Eq("Name", Name), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    public class CDAClassificationPlatformRole : Generated.CDAClassificationPlatformRoleBase { }
}
