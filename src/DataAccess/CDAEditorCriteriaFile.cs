/*
 * Reads the links between editor criteria and files. The filters and the primary-key lookup both
 * use the criteria id and the file id.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorCriteriaFile : CDABase<CEEditorCriteriaFile, CEEditorCriteriaFiles>
    {
        /// <summary>
        /// Three column names are given. ByKey below receives two values, matching the two names
        /// after EditorCriteriaFileID, in the same order.
        /// </summary>
        public CDAEditorCriteriaFile() : base("EditorCriteriaFileID", "EditorCriteriaID", "FileID") { }

        public CEEditorCriteriaFiles GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int File_ID, enColEditorCriteriaFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("FileID", File_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorCriteriaFile GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int File_ID)
        {
            // The argument order must follow the constructor's key columns: criteria first, then
            // file.
            return ByKey(EditorCriteria_ID, File_ID);
        }

        public CEEditorCriteriaFiles GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int File_ID, string Keyword, int PageSize, int PageNum, enColEditorCriteriaFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("FileID", File_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
