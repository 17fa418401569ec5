/*
 * Reads the views that users have saved in the repository. Lists are filtered by owner user ID,
 * and single rows are fetched by view ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryUserView : CDABase<CERepositoryUserView, CERepositoryUserViews>
    {
        /// <summary>
        /// ViewID is given both as the first argument and as the only key column, so ByKey takes a
        /// single view ID.
        /// </summary>
        public CDARepositoryUserView() : base("ViewID", "ViewID") { }

        public CERepositoryUserViews GetByForeignKey(int AuthUserID, int User_ID, enColRepositoryUserView SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The filter is on UserID, not on the key column, so this returns a user's views
            // rather than a single view.
            return Query(new[] { Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryUserView GetByPrimaryKey(int AuthUserID, int View_ID)
        {
            return ByKey(View_ID);
        }

        public CERepositoryUserViews GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColRepositoryUserView SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
