/*
 * Reads study field definitions. Lists filter on the editor data type ID and the field name, and
 * single fields come from ByKey using the field ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudyField : CDABase<CEStudyField, CEStudyFields>
    {
        /// <summary>
        /// FieldID is both the first argument and the only key column.
        /// </summary>
        public CDAStudyField() : base("FieldID", "FieldID") { }

        public CEStudyFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, string Name)
        {
            // The unsorted overload passes no sort column, ascending order and zero paging, with
            // the same two filters as the paged overload below.
            return Query(new[] { Key("EditorDataTypeID", EditorDataType_ID), Eq("Name", Name) }, null, true, 0, 0);
        }

        public CEStudyFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, string Name, enColStudyField SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Name is matched with Eq rather than Key because it is a string column, not an ID.
            return Query(new[] { Key("EditorDataTypeID", EditorDataType_ID), Eq("Name", Name) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudyField GetByPrimaryKey(int AuthUserID, int Field_ID)
        {
            return ByKey(Field_ID);
        }

        public CEStudyFields GetSearchByForeignKey(int AuthUserID, int EditorDataType_ID, string Name, string Keyword, int PageSize, int PageNum, enColStudyField SortColumn, bool SortAscending)
        {
            // The search reuses the data-type and name filters and appends the keyword filter.
            return Query(new[] { Key("EditorDataTypeID", EditorDataType_ID), Eq("Name", Name), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
