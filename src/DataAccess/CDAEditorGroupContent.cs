/*
 * Reads the rows that place content in an editor group under a parent content. Key filters cover
 * group, parent, content and content state, and an SQL filter reaches the Content table to match
 * the content type; the search form adds a keyword. The constructor passes null before the three
 * key columns, and ByKey takes all three.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorGroupContent : CDABase<CEEditorGroupContent, CEEditorGroupContents>
    {
        public CDAEditorGroupContent() : base(null, "EditorGroupID", "ParentContentID", "ContentID") { }

        /// <summary>The rows whose content is of the content type.</summary>
        private static CFilter FilterContentType(int Filter_Content_Type_ID)
        {
            // Only t.ContentID is checked against Content, so the parent content's type plays no
            // part.
            return Join("EXISTS (SELECT 1 FROM \"Content\" o WHERE o.\"ContentID\" = t.\"ContentID\" AND o.\"ContentTypeID\" = @p)", Filter_Content_Type_ID);
        }

        public CEEditorGroupContents GetByForeignKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, int ContentState_ID, int Filter_Content_Type_ID, enColEditorGroupContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // ContentStateID is a column of the link row itself, not of Content.
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Key("ContentID", Content_ID), Key("ContentStateID", ContentState_ID), FilterContentType(Filter_Content_Type_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorGroupContent GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID)
        {
            // The values go in the constructor's order: group, parent content, content.
            return ByKey(EditorGroup_ID, Parent_Content_ID, Content_ID);
        }

        public CEEditorGroupContents GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int Parent_Content_ID, int Content_ID, int ContentState_ID, int Filter_Content_Type_ID, string Keyword, int PageSize, int PageNum, enColEditorGroupContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Key("ContentID", Content_ID), Key("ContentStateID", ContentState_ID), FilterContentType(Filter_Content_Type_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
