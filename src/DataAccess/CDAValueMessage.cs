/*
 * Reads ValueMessage rows and narrows them through link tables: to the messages of one editor
 * criteria, to those reached from any criteria of an editor group, or to those on which a group
 * holds a permission. Each filter is an EXISTS over t, the alias Query gives the table. A filter
 * is dropped when its ID is 0 or -1.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessage : CDABase<CEValueMessage, CEValueMessages>
    {
        /// <summary>
        /// ValueMessageID is both the identity and the only key. Saving with it at 0 is a plain
        /// insert that gets a new number; any other value upserts on it.
        /// </summary>
        public CDAValueMessage() : base("ValueMessageID", "ValueMessageID") { }

        /// <summary>The value messages linked to the criteria.</summary>
        private static CFilter FilterEditorCriteria(int FilterEditorCriteriaID)
        {
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND o.\"EditorCriteriaID\" = @p)", FilterEditorCriteriaID);
        }

        /// <summary>The value messages linked to any criteria of the editor group.</summary>
        private static CFilter FilterAllCriteriaEditorGroup(int FilterAllCriteriaEditorGroupID)
        {
            // The join through EditorGroupCriteria covers every criteria of the group, so a
            // message linked to any one of them passes.
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteriaValueMessage\" o JOIN \"EditorGroupCriteria\" g ON g.\"EditorCriteriaID\" = o.\"EditorCriteriaID\" WHERE o.\"ValueMessageID\" = t.\"ValueMessageID\" AND g.\"EditorGroupID\" = @p)", FilterAllCriteriaEditorGroupID);
        }

        /// <summary>The value messages on which the editor group holds a permission.</summary>
        private static CFilter FilterPermissionEditorGroup(int FilterPermissionEditorGroupID)
        {
            // The foreign type is written into the SQL as its integer. Only permission rows of
            // that type count, and their EntityID must equal the message's ValueMessageID.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroupForeignPermission\" o WHERE o.\"EditorForeignTypeID\" = " + (int)enCEEditorForeignType.ValueMessage + " AND o.\"EntityID\" = t.\"ValueMessageID\" AND o.\"EditorGroupID\" = @p)", FilterPermissionEditorGroupID);
        }

        public CEValueMessages GetByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, enColValueMessage SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The three filters combine with AND, so passing two IDs keeps only the messages that
            // meet both.
            return Query(new[] { FilterEditorCriteria(FilterEditorCriteriaID), FilterPermissionEditorGroup(FilterPermissionEditorGroupID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID)
        {
            // When no message has this ID, the result is a new entity rather than null.
            return ByKey(ValueMessage_ID);
        }

        public CEValueMessages GetSearchByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessage SortColumn, bool SortAscending)
        {
            return Query(new[] { FilterEditorCriteria(FilterEditorCriteriaID), FilterPermissionEditorGroup(FilterPermissionEditorGroupID), FilterAllCriteriaEditorGroup(FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
