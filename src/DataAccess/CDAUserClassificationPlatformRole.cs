/*
 * Reads UserClassificationPlatformRole rows, keyed by UserID and RoleID. It can narrow them to
 * roles that ClassificationPlatformRole ties to a classification or to a platform. Each public
 * method builds a list of CDABase filters and hands it to Query, or hands the key values to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserClassificationPlatformRole : CDABase<CEUserClassificationPlatformRole, CEUserClassificationPlatformRoles>
    {
        /// <summary>
        /// RoleClassificationID is the identity, so saving with it at 0 lets the database number
        /// the row. UserID and RoleID are the key for ByKey, Delete and the upsert.
        /// </summary>
        public CDAUserClassificationPlatformRole() : base("RoleClassificationID", "UserID", "RoleID") { }

        public CEUserClassificationPlatformRoles GetByForeignKey(int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID)
        {
            // Both EXISTS conditions refer to t, the alias Query gives the table, and they are
            // checked apart, so the classification and the platform may match different
            // ClassificationPlatformRole rows. An ID of 0 or -1 drops its condition. With no sort
            // and page size 0, all matches come back ordered by UserID, then RoleID.
            return Query(new[] { Key("UserID", User_ID), Key("RoleID", Role_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"ClassificationID\" = @p)", Classification_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"PlatformID\" = @p)", Platform_ID) }, null, true, 0, 0);
        }

        public CEUserClassificationPlatformRoles GetByForeignKey(int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID, enColUserClassificationPlatformRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Key("RoleID", Role_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"ClassificationID\" = @p)", Classification_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"PlatformID\" = @p)", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserClassificationPlatformRole GetByPrimaryKey(int AuthUserID, int User_ID, int Role_ID)
        {
            return ByKey(User_ID, Role_ID);
        }

        public CEUserClassificationPlatformRoles GetSearchByForeignKey(int AuthUserID, int User_ID, int Role_ID, int Classification_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColUserClassificationPlatformRole SortColumn, bool SortAscending)
        {
            // The keyword is matched inside any string column and is ANDed with the key and role
            // conditions.
            return Query(new[] { Key("UserID", User_ID), Key("RoleID", Role_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"ClassificationID\" = @p)", Classification_ID), Join("EXISTS (SELECT 1 FROM \"ClassificationPlatformRole\" r WHERE r.\"RoleID\" = t.\"RoleID\" AND r.\"PlatformID\" = @p)", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
