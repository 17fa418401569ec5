/*
 * Reads rows of the UserCache table, whose only key is UserID. Each method turns its arguments
 * into CDABase filters for Query, or into a key value for ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserCache : CDABase<CEUserCache, CEUserCaches>
    {
        public CDAUserCache() : base(null, "UserID") { }

        public CEUserCaches GetByForeignKey(int AuthUserID, int User_ID, enColUserCache SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // A User_ID of 0 sets no filter, so every row comes back, sorted and paged as asked.
            return Query(new[] { Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserCache GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            // If no row matches, this yields a new, empty entity rather than null.
            return ByKey(User_ID);
        }

        public CEUserCaches GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserCache SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
