/*
 * Reads scenario sections by their SectionID key, and lists them by the IsEditable column with or
 * without a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioSection : CDABase<CEEditorScenarioSection, CEEditorScenarioSections>
    {
        public CDAEditorScenarioSection() : base("SectionID", "SectionID") { }

        public CEEditorScenarioSections GetByForeignKey(int AuthUserID, int IsEditable, enColEditorScenarioSection SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // IsEditable arrives as an int and goes to Flag, not to Key as the ID columns of the
            // other access classes do.
            return Query(new[] { Flag("IsEditable", IsEditable) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioSection GetByPrimaryKey(int AuthUserID, int Section_ID)
        {
            return ByKey(Section_ID);
        }

        public CEEditorScenarioSections GetSearchByForeignKey(int AuthUserID, int IsEditable, string Keyword, int PageSize, int PageNum, enColEditorScenarioSection SortColumn, bool SortAscending)
        {
            // Search keeps the IsEditable filter and adds the keyword filter after it.
            return Query(new[] { Flag("IsEditable", IsEditable), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
