/*
 * Reads ValueMessageBadge link rows, keyed by ValueMessageID and BadgeID. It can narrow them to
 * messages tied to one editor criteria, or to any criteria of an editor group. The public methods
 * collect Key and Join filters, each skipped on 0 (a join also on -1), and Query ANDs the rest.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessageBadge : CDABase<CEValueMessageBadge, CEValueMessageBadges>
    {
        /// <summary>
        /// ValueMessageBadgeID is the identity but not part of the key. Saving with it at 0 lets
        /// the database number the row, yet still upserts on the ValueMessageID and BadgeID pair.
        /// </summary>
        public CDAValueMessageBadge() : base("ValueMessageBadgeID", "ValueMessageID", "BadgeID") { }

        /// <summary>The rows of the value messages linked to the criteria.</summary>
        private static CFilter FilterEditorCriteria(int FilterEditorCriteriaID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND o.\"EditorCriteriaID\" = @p)", FilterEditorCriteriaID);
        }

        /// <summary>The rows of the value messages linked to any criteria of the editor group.</summary>
        private static CFilter FilterAllCriteriaEditorGroup(int FilterAllCriteriaEditorGroupID)
        {
            // The join through EditorGroupCriteria covers every criteria of the group, so a
            // message linked to any one of them passes.
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o JOIN \"EditorGroupCriteria\" g ON g.\"EditorCriteriaID\" = o.\"EditorCriteriaID\" WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND g.\"EditorGroupID\" = @p)", FilterAllCriteriaEditorGroupID);
        }

        public CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            // A null sort and page size 0 return every matching row, ordered by ValueMessageID,
            // then BadgeID.
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID) }, null, true, 0, 0);
        }

        public CEValueMessageBadges GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessageBadge SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessageBadge GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Badge_ID)
        {
            // Both IDs are needed, since ByKey compares each even when it is 0. When nothing
            // matches, it gives a new entity.
            return ByKey(ValueMessage_ID, Badge_ID);
        }

        public CEValueMessageBadges GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Badge_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessageBadge SortColumn, bool SortAscending)
        {
            // The keyword is matched inside any string column, on top of the key and criteria
            // filters.
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("BadgeID", Badge_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
