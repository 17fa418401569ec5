/*
 * Reads rows keyed by ClassificationID, ScenarioGroupID and ScenarioSectionID together, the
 * section-level counterpart of CDAEditorScenarioGroupContent. Lists filter on any of the three key
 * columns, on a keyword, and on an editor group whose classification platform belongs to the row's
 * classification. A short GetByForeignKey overload fills in sorting and paging itself.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorScenarioGroupSectionContent : CDABase<CEEditorScenarioGroupSectionContent, CEEditorScenarioGroupSectionContents>
    {
        /// <summary>
        /// Three key names follow the null first argument, and ByKey gets its three values in this
        /// same order.
        /// </summary>
        public CDAEditorScenarioGroupSectionContent() : base(null, "ClassificationID", "ScenarioGroupID", "ScenarioSectionID") { }

        /// <summary>Rows of the classification that the editor group belongs to (through its classification platform).</summary>
        private static CFilter FilterEditorGroup(int FilterEditorGroupID)
        {
            // Only t."ClassificationID" is used, so every group and section row of a matching
            // classification passes.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroup\" g JOIN \"ClassificationPlatform\" cp ON cp.\"ID\" = g.\"ClassificationPlatformID\" WHERE cp.\"ClassificationID\" = t.\"ClassificationID\" AND g.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        public CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID)
        {
            // Sorting and paging are fixed here to null, true, 0 and 0.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), FilterEditorGroup(FilterEditorGroupID) }, null, true, 0, 0);
        }

        public CEEditorScenarioGroupSectionContents GetByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), FilterEditorGroup(FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorScenarioGroupSectionContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID)
        {
            // Classification_ID, ScenarioGroup_ID and ScenarioSection_ID must be given in this
            // order to match the key.
            return ByKey(Classification_ID, ScenarioGroup_ID, ScenarioSection_ID);
        }

        public CEEditorScenarioGroupSectionContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int ScenarioGroup_ID, int ScenarioSection_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColEditorScenarioGroupSectionContent SortColumn, bool SortAscending)
        {
            // Search puts the keyword filter after the editor-group filter and reorders paging and
            // sorting for Query.
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ScenarioGroupID", ScenarioGroup_ID), Key("ScenarioSectionID", ScenarioSection_ID), FilterEditorGroup(FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
