using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAContent : CDABase<CEContent, CEContents>
    {
        public CDAContent() : base("ContentID", "ContentID") { }

        public CEContents GetByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, enColContent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ContentTypeID", ContentType_ID), Key("EditorGroupID", EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Key("StatementID", Statement_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEContent GetByPrimaryKey(int AuthUserID, int Content_ID)
        {
            return ByKey(Content_ID);
        }

        public CEContents GetSearchByForeignKey(int AuthUserID, int ContentType_ID, int EditorGroup_ID, int Parent_Content_ID, int Statement_ID, string Keyword, int PageSize, int PageNum, enColContent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ContentTypeID", ContentType_ID), Key("EditorGroupID", EditorGroup_ID), Key("ParentContentID", Parent_Content_ID), Key("StatementID", Statement_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
