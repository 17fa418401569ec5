/*
 * Reads temporary per-user filter values through the shared CDABase query helpers. The list
 * methods build an array of filters on UserID, FilterID and EntityTypeID and hand it to Query. The
 * single-row lookup passes the four key values to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorTempUserFilterValue : CDABase<CEEditorTempUserFilterValue, CEEditorTempUserFilterValues>
    {
        /// <summary>
        /// The key column names are in the same order that GetByPrimaryKey passes its values to
        /// ByKey, so the two must change together.
        /// </summary>
        public CDAEditorTempUserFilterValue() : base(null, "FilterID", "UserID", "EntityTypeID", "ItemID") { }

        public CEEditorTempUserFilterValues GetByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID)
        {
            // Passes no sort column and zeros for page size and page number.
            return Query(new[] { Key("UserID", User_ID), Eq("FilterID", FilterID), Key("EntityTypeID", EntityTypeID) }, null, true, 0, 0);
        }

        public CEEditorTempUserFilterValues GetByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID, enColEditorTempUserFilterValue SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Eq("FilterID", FilterID), Key("EntityTypeID", EntityTypeID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorTempUserFilterValue GetByPrimaryKey(int AuthUserID, string Filter_ID, int User_ID, int Entity_Type_ID, int Item_ID)
        {
            return ByKey(Filter_ID, User_ID, Entity_Type_ID, Item_ID);
        }

        /// <summary>
        /// Takes paging before sorting, the reverse of the other overload, and reorders them for
        /// Query.
        /// </summary>
        public CEEditorTempUserFilterValues GetSearchByForeignKey(int AuthUserID, int User_ID, string FilterID, int EntityTypeID, string Keyword, int PageSize, int PageNum, enColEditorTempUserFilterValue SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Eq("FilterID", FilterID), Key("EntityTypeID", EntityTypeID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
