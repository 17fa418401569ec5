/*
 * Reads the values stored for each field of each study. Lists filter on study ID and field ID, and
 * single values come from ByKey using both IDs.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudyFieldValue : CDABase<CEStudyFieldValue, CEStudyFieldValues>
    {
        /// <summary>
        /// Null first argument, with study ID then field ID as the key, in the order
        /// GetByPrimaryKey passes them.
        /// </summary>
        public CDAStudyFieldValue() : base(null, "StudyID", "FieldID") { }

        public CEStudyFieldValues GetByForeignKey(int AuthUserID, int Study_ID, int Field_ID, enColStudyFieldValue SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both IDs become key filters, and the caller's sort and paging pass through to Query.
            return Query(new[] { Key("StudyID", Study_ID), Key("FieldID", Field_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudyFieldValue GetByPrimaryKey(int AuthUserID, int Study_ID, int Field_ID)
        {
            return ByKey(Study_ID, Field_ID);
        }

        public CEStudyFieldValues GetSearchByForeignKey(int AuthUserID, int Study_ID, int Field_ID, string Keyword, int PageSize, int PageNum, enColStudyFieldValue SortColumn, bool SortAscending)
        {
            // The same two key filters with the keyword filter appended.
            return Query(new[] { Key("StudyID", Study_ID), Key("FieldID", Field_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
