/*
 * Reads UserPresentationBuilderDetail rows. The lists filter on the UserID column, while the
 * single lookup goes by the string key MappingUserID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserPresentationBuilderDetail : CDABase<CEUserPresentationBuilderDetail, CEUserPresentationBuilderDetails>
    {
        /// <summary>
        /// MappingUserID also breaks ties after any sort columns in every list query.
        /// </summary>
        public CDAUserPresentationBuilderDetail() : base(null, "MappingUserID") { }

        public CEUserPresentationBuilderDetails GetByForeignKey(int AuthUserID, int User_ID, enColUserPresentationBuilderDetail SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserPresentationBuilderDetail GetByPrimaryKey(int AuthUserID, string Mapping_User_ID)
        {
            // The string key goes to ByKey as given. When no row matches, a new entity is returned
            // rather than null.
            return ByKey(Mapping_User_ID);
        }

        public CEUserPresentationBuilderDetails GetSearchByForeignKey(int AuthUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserPresentationBuilderDetail SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
