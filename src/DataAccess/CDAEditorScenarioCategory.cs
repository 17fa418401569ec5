/*
 * Reads scenario categories by their CategoryID key. Lists filter on the nullable
 * ReferenceComponentID column, or on that column plus a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioCategory : CDABase<CEEditorScenarioCategory, CEEditorScenarioCategorys>
    {
        public CDAEditorScenarioCategory() : base("CategoryID", "CategoryID") { }

        public CEEditorScenarioCategorys GetByForeignKey(int AuthUserID, int? Reference_Component_ID, enColEditorScenarioCategory SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Reference_Component_ID is nullable and goes to Key unchanged, so a null here is
            // handled by the base helper rather than by this class.
            return Query(new[] { Key("ReferenceComponentID", Reference_Component_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioCategory GetByPrimaryKey(int AuthUserID, int Category_ID)
        {
            return ByKey(Category_ID);
        }

        public CEEditorScenarioCategorys GetSearchByForeignKey(int AuthUserID, int? Reference_Component_ID, string Keyword, int PageSize, int PageNum, enColEditorScenarioCategory SortColumn, bool SortAscending)
        {
            // Search reorders paging and sorting into Query's argument order.
            return Query(new[] { Key("ReferenceComponentID", Reference_Component_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
