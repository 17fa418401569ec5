/*
 * Reads layout contents keyed by classification, component and layout type. Lists can be filtered
 * by any of the three ids and by an editor group, and the search variant adds a keyword. The
 * editor-group filter reaches the classification through the group's classification platform.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClassificationLayoutContent : CDABase<CEClassificationLayoutContent, CEClassificationLayoutContents>
    {
        public CDAClassificationLayoutContent() : base(null, "ClassificationID", "ComponentID", "LayoutTypeID") { }

        /// <summary>The layout contents of the editor group's component in the classification of its classification platform.</summary>
        private static CFilter ByEditorGroup(int FilterEditorGroupID)
        {
            // Only classification and component are tied to the group, so every layout type of
            // that component matches. The group's ClassificationPlatformID is joined to
            // ClassificationPlatform.ID, whose ClassificationID must equal the row's. The group id
            // is bound to @p.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroup\" g JOIN \"ClassificationPlatform\" o ON o.\"ID\" = g.\"ClassificationPlatformID\" WHERE o.\"ClassificationID\" = t.\"ClassificationID\" AND g.\"ComponentID\" = t.\"ComponentID\" AND g.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        public CEClassificationLayoutContents GetByForeignKey(int AuthUserID, int Classification_ID, int Component_ID, int LayoutType_ID, int FilterEditorGroupID, enColClassificationLayoutContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ComponentID", Component_ID), Key("LayoutTypeID", LayoutType_ID), ByEditorGroup(FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassificationLayoutContent GetByPrimaryKey(int AuthUserID, int Classification_ID, int Component_ID, int LayoutType_ID)
        {
            // The three ids follow the key column order given to the base constructor.
            return ByKey(Classification_ID, Component_ID, LayoutType_ID);
        }

        public CEClassificationLayoutContents GetSearchByForeignKey(int AuthUserID, int Classification_ID, int Component_ID, int LayoutType_ID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColClassificationLayoutContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("ComponentID", Component_ID), Key("LayoutTypeID", LayoutType_ID), ByEditorGroup(FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
