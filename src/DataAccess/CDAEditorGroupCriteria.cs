/*
 * Reads the links between editor groups and editor criteria. Key filters cover the group and the
 * criteria, and an SQL filter keeps links whose criteria has a given foreign type; the search form
 * adds a keyword. GetByPrimaryKey looks a link up by group id and criteria id.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorGroupCriteria : CDABase<CEEditorGroupCriteria, CEEditorGroupCriterias>
    {
        /// <summary>
        /// null comes before the two key columns here, and ByKey is called with the group id and
        /// then the criteria id to match.
        /// </summary>
        public CDAEditorGroupCriteria() : base(null, "EditorGroupID", "EditorCriteriaID") { }

        /// <summary>The links to criteria of the foreign type.</summary>
        private static CFilter FilterEditorForeignType(int FilterEditorForeignTypeID)
        {
            // The foreign type is read from EditorCriteria, not from the link row, by matching
            // t.EditorCriteriaID.
            return Join("EXISTS (SELECT 1 FROM \"EditorCriteria\" o WHERE o.\"EditorCriteriaID\" = t.\"EditorCriteriaID\" AND o.\"EditorForeignTypeID\" = @p)", FilterEditorForeignTypeID);
        }

        public CEEditorGroupCriterias GetByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID, int FilterEditorForeignTypeID, enColEditorGroupCriteria SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorCriteriaID", EditorCriteria_ID), FilterEditorForeignType(FilterEditorForeignTypeID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorGroupCriteria GetByPrimaryKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID)
        {
            return ByKey(EditorGroup_ID, EditorCriteria_ID);
        }

        public CEEditorGroupCriterias GetSearchByForeignKey(int AuthUserID, int EditorGroup_ID, int EditorCriteria_ID, int FilterEditorForeignTypeID, string Keyword, int PageSize, int PageNum, enColEditorGroupCriteria SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorGroupID", EditorGroup_ID), Key("EditorCriteriaID", EditorCriteria_ID), FilterEditorForeignType(FilterEditorForeignTypeID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
