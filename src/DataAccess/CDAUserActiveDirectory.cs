/*
 * Reads users' directory links. Lists filter on user ID, the user-deleted flag, domain name and
 * username, and single rows come from ByKey using the user ID. CDAUser's deep load calls
 * GetByPrimaryKey here and treats a result with UserID 0 as no link.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserActiveDirectory : CDABase<CEUserActiveDirectory, CEUserActiveDirectorys>
    {
        /// <summary>
        /// UserID is the only key column, so there is at most one directory link per user through
        /// ByKey.
        /// </summary>
        public CDAUserActiveDirectory() : base(null, "UserID") { }

        public CEUserActiveDirectorys GetByForeignKey(int AuthUserID, int User_ID, int IsUserDeleted, string DomainName, string Username, enColUserActiveDirectory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Username here is the directory username column, matched with Eq alongside
            // DomainName.
            return Query(new[] { Key("UserID", User_ID), Flag("IsUserDeleted", IsUserDeleted), Eq("DomainName", DomainName), Eq("Username", Username) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserActiveDirectory GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            return ByKey(User_ID);
        }

        public CEUserActiveDirectorys GetSearchByForeignKey(int AuthUserID, int User_ID, int IsUserDeleted, string DomainName, string Username, string Keyword, int PageSize, int PageNum, enColUserActiveDirectory SortColumn, bool SortAscending)
        {
            // The search reuses the four list filters and appends the keyword filter.
            return Query(new[] { Key("UserID", User_ID), Flag("IsUserDeleted", IsUserDeleted), Eq("DomainName", DomainName), Eq("Username", Username), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
