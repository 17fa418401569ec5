/*
 * Reads scenario groups by their GroupID key, and lists them by the nullable CategoryID column,
 * optionally with a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioGroup : CDABase<CEEditorScenarioGroup, CEEditorScenarioGroups>
    {
        public CDAEditorScenarioGroup() : base("GroupID", "GroupID") { }

        public CEEditorScenarioGroups GetByForeignKey(int AuthUserID, int? Category_ID, enColEditorScenarioGroup SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The nullable Category_ID is handed to Key as it is; this class does no null check of
            // its own.
            return Query(new[] { Key("CategoryID", Category_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioGroup GetByPrimaryKey(int AuthUserID, int Group_ID)
        {
            // Group_ID is the single key value, matching the GroupID column named in the
            // constructor.
            return ByKey(Group_ID);
        }

        public CEEditorScenarioGroups GetSearchByForeignKey(int AuthUserID, int? Category_ID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroup SortColumn, bool SortAscending)
        {
            // Search keeps the category filter, adds the keyword filter, and reorders paging and
            // sorting for Query.
            return Query(new[] { Key("CategoryID", Category_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
