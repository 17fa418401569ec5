/*
 * Reads ValueMessagePlatform link rows, keyed by ValueMessageID and PlatformID. It can narrow them
 * to messages linked to one editor criteria, or to any criteria of an editor group. Key filters
 * are skipped on 0 and the criteria joins on 0 or -1; Query ANDs whatever stays active.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessagePlatform : CDABase<CEValueMessagePlatform, CEValueMessagePlatforms>
    {
        /// <summary>
        /// ValueMessagePlatformID is the identity, outside the key. Saving with it at 0 lets the
        /// database number the row, but still upserts on ValueMessageID and PlatformID.
        /// </summary>
        public CDAValueMessagePlatform() : base("ValueMessagePlatformID", "ValueMessageID", "PlatformID") { }

        /// <summary>The rows of the value messages linked to the criteria.</summary>
        private static CFilter FilterEditorCriteria(int FilterEditorCriteriaID)
        {
            // The subquery uses t, the alias Query gives the table, to match the row's
            // ValueMessageID against the link table.
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND o.\"EditorCriteriaID\" = @p)", FilterEditorCriteriaID);
        }

        /// <summary>The rows of the value messages linked to any criteria of the editor group.</summary>
        private static CFilter FilterAllCriteriaEditorGroup(int FilterAllCriteriaEditorGroupID)
        {
            // A message passes when any criteria of the group, reached through
            // EditorGroupCriteria, links to it.
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o JOIN \"EditorGroupCriteria\" g ON g.\"EditorCriteriaID\" = o.\"EditorCriteriaID\" WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND g.\"EditorGroupID\" = @p)", FilterAllCriteriaEditorGroupID);
        }

        public CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            // With no sort and page size 0, every match comes back ordered by ValueMessageID, then
            // PlatformID.
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID) }, null, true, 0, 0);
        }

        public CEValueMessagePlatforms GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessagePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessagePlatform GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Platform_ID)
        {
            // ByKey compares both IDs even when 0, and yields a new entity if no row matches.
            return ByKey(ValueMessage_ID, Platform_ID);
        }

        public CEValueMessagePlatforms GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Platform_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessagePlatform SortColumn, bool SortAscending)
        {
            // The keyword must occur, case-insensitively, in some string column, besides every
            // other active filter.
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("PlatformID", Platform_ID), FilterEditorCriteria(FilterEditorCriteriaID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
