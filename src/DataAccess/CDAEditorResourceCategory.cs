/*
 * Reads resource categories by their CategoryID key. Lists are unfiltered or limited to categories
 * linked to a given component, with an optional keyword search. The component filter is an EXISTS
 * subquery on EditorResourceCategoryComponent, tied to the outer row through t."CategoryID".
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResourceCategory : CDABase<CEEditorResourceCategory, CEEditorResourceCategorys>
    {
        public CDAEditorResourceCategory() : base("CategoryID", "CategoryID") { }

        /// <summary>Categories that hold the component.</summary>
        private static CFilter FilterCategoryComponent(int FilterCategoryComponentID)
        {
            // A category linked to the component several times still appears once, because EXISTS
            // only tests for a match and does not join the link rows in.
            return Join("EXISTS (SELECT 1 FROM \"EditorResourceCategoryComponent\" c WHERE c.\"CategoryID\" = t.\"CategoryID\" AND c.\"ComponentID\" = @p)", FilterCategoryComponentID);
        }

        public CEEditorResourceCategorys GetByForeignKey(int AuthUserID, int FilterCategoryComponentID, enColEditorResourceCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { FilterCategoryComponent(FilterCategoryComponentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
            return ByKey(Category_ID);
        }

        public CEEditorResourceCategorys GetSearchByForeignKey(int AuthUserID, int FilterCategoryComponentID, string Keyword, int PageSize, int PageNum, enColEditorResourceCategory SortColumn, bool SortAscending)
        {
            // Search keeps the component filter and appends the keyword filter after it.
            return Query(new[] { FilterCategoryComponent(FilterCategoryComponentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
