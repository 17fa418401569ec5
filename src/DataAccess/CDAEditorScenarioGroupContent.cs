/*
 * Reads the rows that tie a classification to a scenario group, keyed by ClassificationID and
 * ScenarioGroupID. Lists can be narrowed by either key, by a keyword, and by an editor group
 * through its classification platform.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioGroupContent : CDABase<CEEditorScenarioGroupContent, CEEditorScenarioGroupContents>
    {
        public CDAEditorScenarioGroupContent() : base(null, "ClassificationID", "ScenarioGroupID") { }

        /// <summary>Rows of the classification that the editor group belongs to (through its classification platform).</summary>
        private static CFilter FilterEditorGroup(int FilterEditorGroupID)
        {
            // The subquery joins EditorGroup to ClassificationPlatform on cp."ID" and then
            // compares that platform's ClassificationID with the row's. The row's ScenarioGroupID
            // plays no part in this filter.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroup\" g JOIN \"ClassificationPlatform\" cp ON cp.\"ID\" = g.\"ClassificationPlatformID\" WHERE cp.\"ClassificationID\" = t.\"ClassificationID\" AND g.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        public CEEditorScenarioGroupContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int FilterEditorGroupID, enColEditorScenarioGroupContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), FilterEditorGroup(FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioGroupContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID)
        {
            // ByKey receives Classification_ID then ScenarioGroup_ID, the order of the
            // constructor's key names.
            return ByKey(Classification_ID, ScenarioGroup_ID);
        }

        public CEEditorScenarioGroupContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroupContent SortColumn, bool SortAscending)
        {
            // Search adds the keyword filter last and passes paging and sorting in Query's order.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), FilterEditorGroup(FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
