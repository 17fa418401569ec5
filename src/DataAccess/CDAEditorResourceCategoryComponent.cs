/*
 * Reads the link rows between resource categories and components, keyed by CategoryID and
 * ComponentID together. Lists filter on either key column and optionally on a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResourceCategoryComponent : CDABase<CEEditorResourceCategoryComponent, CEEditorResourceCategoryComponents>
    {
        /// <summary>
        /// Null comes first for this composite key. ByKey below receives Category_ID then
        /// Component_ID, the order of these column names.
        /// </summary>
        public CDAEditorResourceCategoryComponent() : base(null, "CategoryID", "ComponentID") { }

        public CEEditorResourceCategoryComponents GetByForeignKey(int AuthUserID, int Category_ID, int Component_ID, enColEditorResourceCategoryComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("CategoryID", Category_ID), Key("ComponentID", Component_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceCategoryComponent GetByPrimaryKey(int AuthUserID, int Category_ID, int Component_ID)
        {
            return ByKey(Category_ID, Component_ID);
        }

        public CEEditorResourceCategoryComponents GetSearchByForeignKey(int AuthUserID, int Category_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategoryComponent SortColumn, bool SortAscending)
        {
            // Search applies both key filters plus the keyword filter, and passes paging and
            // sorting in Query's order.
            return Query(new[] { Key("CategoryID", Category_ID), Key("ComponentID", Component_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
