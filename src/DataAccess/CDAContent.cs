/*
 * Reads content rows. Alongside key filters on content type and parent content, the list methods
 * use two SQL filters that also reach content linked through join tables, one for editor groups
 * and one for statements. The search form adds a keyword filter to the same array before calling
 * the inherited Query.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAContent : CDABase<CEContent, CEContents>
    {
        public CDAContent() : base("ContentID", "ContentID") { }

        /// <summary>The group's contents: its own column, or named in the group's "EditorGroupContent" rows.</summary>
        private static CFilter EditorGroup(int EditorGroup_ID)
        {
            // @p appears twice and binds the same id. A content is a member if a link row names it
            // as either ContentID or ParentContentID, so with group 5, a content that is only the
            // parent in one of group 5's rows is returned too. The third argument is false when
            // the id is 0.
            return Where("t.\"EditorGroupID\" = @p OR EXISTS (SELECT 1 FROM \"EditorGroupContent\" o WHERE o.\"EditorGroupID\" = @p AND t.\"ContentID\" IN (o.\"ContentID\", o.\"ParentContentID\"))", EditorGroup_ID, EditorGroup_ID != 0);
        }

        /// <summary>The statement's contents: its own column, or linked through "StatementContent".</summary>
        private static CFilter Statement(int Statement_ID)
        {
            // Uses a direct column or a StatementContent row; unlike the group filter, only
            // o.ContentID is matched here.
            return Where("t.\"StatementID\" = @p OR EXISTS (SELECT 1 FROM \"StatementContent\" o WHERE o.\"StatementID\" = @p AND o.\"ContentID\" = t.\"ContentID\")", Statement_ID, Statement_ID != 0);
        }

        public CEContents GetByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, enColContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ContentTypeID", ContentType_ID), EditorGroup(EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Statement(Statement_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEContent GetByPrimaryKey(int AuthUserID, int Content_ID)
        {
            return ByKey(Content_ID);
        }

        public CEContents GetSearchByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, string Keyword, int PageSize, int PageNum, enColContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ContentTypeID", ContentType_ID), EditorGroup(EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Statement(Statement_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
