using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessageBadge : CDABase<CEValueMessageBadge, CEValueMessageBadges>
    {
        public CDAValueMessageBadge() : base("ValueMessageBadgeID", "ValueMessageID", "BadgeID") { }

        public CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, null, true, 0, 0);
        }

        public CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessageBadge SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessageBadge GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Badge_ID)
        {
            return ByKey(ValueMessage_ID, Badge_ID);
        }

        public CEValueMessageBadges GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessageBadge SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
