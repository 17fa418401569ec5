/*
 * Reads users' favorite repository resources by resource ID and user ID. Lists and searches go
 * through Query with the caller's sort and paging, and single rows go through ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceUserFavorite : CDABase<CERepositoryResourceUserFavorite, CERepositoryResourceUserFavorites>
    {
        /// <summary>
        /// The key is resource ID, then user ID, which is the order GetByPrimaryKey passes to
        /// ByKey.
        /// </summary>
        public CDARepositoryResourceUserFavorite() : base(null, "ResourceID", "UserID") { }

        public CERepositoryResourceUserFavorites GetByForeignKey(int AuthUserID, int Resource_ID, int User_ID, enColRepositoryResourceUserFavorite SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both key filters are always included in the array; the argument values themselves
            // are passed on unchanged.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceUserFavorite GetByPrimaryKey(int AuthUserID, int Resource_ID, int User_ID)
        {
            return ByKey(Resource_ID, User_ID);
        }

        public CERepositoryResourceUserFavorites GetSearchByForeignKey(int AuthUserID, int Resource_ID, int User_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceUserFavorite SortColumn, bool SortAscending)
        {
            // Identical to the list above except for the keyword filter appended at the end.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
