using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserContentExport : CDABase<CEUserContentExport, CEUserContentExports>
    {
        public CDAUserContentExport() : base(null, "ClassificationPlatformID", "UserID", "EditorGroupID", "ContentID", "ValueMessageID", "StatementID") { }

        public CEUserContentExports GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroupID, int ContentID, int ValueMessageID, int StatementID, int IsValidateForeignKey, int ContextParentEditorGroupID, enColUserContentExport SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("UserID", User_ID), Key("EditorGroupID", EditorGroupID), Key("ContentID", ContentID), Key("ValueMessageID", ValueMessageID), Key("StatementID", StatementID), Custom("IsValidateForeignKey", IsValidateForeignKey), Custom("ContextParentEditorGroupID", ContextParentEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserContentExport GetByPrimaryKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroup_ID, int Content_ID, int ValueMessage_ID, int Statement_ID)
        {
            return ByKey(ClassificationPlatform_ID, User_ID, EditorGroup_ID, Content_ID, ValueMessage_ID, Statement_ID);
        }

        public CEUserContentExports GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroupID, int ContentID, int ValueMessageID, int StatementID, int IsValidateForeignKey, int ContextParentEditorGroupID, string Keyword, int PageSize, int PageNum, enColUserContentExport SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("UserID", User_ID), Key("EditorGroupID", EditorGroupID), Key("ContentID", ContentID), Key("ValueMessageID", ValueMessageID), Key("StatementID", StatementID), Custom("IsValidateForeignKey", IsValidateForeignKey), Custom("ContextParentEditorGroupID", ContextParentEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
