/*
 * Reads users. Lists and searches filter on deleted and request-access flags plus exact username
 * and email. The deep-load overload then calls the user role, directory and
 * classification-platform role readers to fill in the user's related rows. GetModelScenarioUsers
 * runs its own SQL through CDAExec.Run instead of Query.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUser : CDABase<CEUser, CEUsers>
    {
        /// <summary>
        /// UserID is both the first argument and the only key column.
        /// </summary>
        public CDAUser() : base("UserID", "UserID") { }

        public CEUsers GetByForeignKey(int AuthUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail, enColUser SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Username and Email are compared with Eq, and the two int flags go through Flag.
            return Query(new[] { Flag("IsDeleted", IsDeleted), Eq("Username", Username), Eq("Email", Email), Flag("IsRequestAccessEmail", IsRequestAccessEmail) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUser GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            return ByKey(User_ID);
        }

        /// <summary>The user; a deep load adds its roles, directory link (null when none) and classification-platform roles.</summary>
        public CEUser GetByPrimaryKey(int AuthUserID, int User_ID, bool Deep_Load)
        {
            // The deep-load code reads user.UserID right after this call, so it treats an entity
            // with UserID 0 as no row found.
            CEUser user = ByKey(User_ID);
            // When no user was found, the related readers are never called and the entity is
            // returned as ByKey gave it.
            if (Deep_Load && user.UserID != 0)
            {
                user.UserRoles = new CDAUserRole().GetByForeignKey(AuthUserID, user.UserID, 0, -1, enColUserRole.ColumnPlaceholder, true, 0, 0).ToArray();
                CEUserActiveDirectory directory = new CDAUserActiveDirectory().GetByPrimaryKey(AuthUserID, user.UserID);
                // A directory entity with UserID 0 means no directory link row exists, so the
                // property is set to null instead of holding that empty entity.
                user.UserActiveDirectory = directory.UserID != 0 ? directory : null;
                // Uses the user ID from the loaded entity, not the argument, for the three related
                // reads.
                user.UserClassificationPlatformRoles = new CDAUserClassificationPlatformRole().GetByForeignKey(AuthUserID, user.UserID, 0, 0, 0).ToArray();
            }
            return user;
        }

        /// <summary>The users who own scenarios of the model: IsLocked 1/0 filters by the scenario's lock (-1 any), RoleID 0 any role.</summary>
        public CEUsers GetModelScenarioUsers(int AuthUserID, string ModelID, int IsLocked, int RoleID)
        {
            // EXISTS returns each user once however many scenarios they own. With IsLocked 1, only
            // scenarios where COALESCE(IsLocked, FALSE) is TRUE match; with 0, unlocked and
            // null-lock scenarios match; with -1, any scenario matches; a value such as 2 compares
            // to FALSE and behaves like 0.
            string sql = "SELECT * FROM \"User\" t WHERE EXISTS (SELECT 1 FROM \"ModelScenario\" s WHERE s.\"UserID\" = t.\"UserID\" AND s.\"ModelID\" = @p0"
                + " AND (@p1 = -1 OR COALESCE(s.\"IsLocked\", FALSE) = (@p1 = 1)))"
                + " AND (@p2 = 0 OR EXISTS (SELECT 1 FROM \"UserRole\" r WHERE r.\"UserID\" = t.\"UserID\" AND r.\"RoleID\" = @p2)) ORDER BY \"UserID\"";
            // The parameters are positional: ModelID fills @p0, IsLocked fills @p1 and RoleID
            // fills @p2, so the array order must follow the SQL.
            return CDAExec.Run(null, tx => Read(tx, sql, new object[] { ModelID, IsLocked, RoleID }));
        }

        public CEUsers GetSearchByForeignKey(int AuthUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail, string Keyword, int PageSize, int PageNum, enColUser SortColumn, bool SortAscending)
        {
            return Query(new[] { Flag("IsDeleted", IsDeleted), Eq("Username", Username), Eq("Email", Email), Flag("IsRequestAccessEmail", IsRequestAccessEmail), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
