using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessagePlatform : CDABase<CEValueMessagePlatform, CEValueMessagePlatforms>
    {
        public CDAValueMessagePlatform() : base("ValueMessagePlatformID", "ValueMessageID", "PlatformID") { }

        public CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, null, true, 0, 0);
        }

        public CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessagePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessagePlatform GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Platform_ID)
        {
            return ByKey(ValueMessage_ID, Platform_ID);
        }

        public CEValueMessagePlatforms GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessagePlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
