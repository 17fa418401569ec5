/*
 * Reads the links between editor criteria and value messages. Both list methods filter on the
 * criteria id and the value message id, the search one adding a keyword, and GetByPrimaryKey looks
 * a row up by that same pair.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorCriteriaValueMessage : CDABase<CEEditorCriteriaValueMessage, CEEditorCriteriaValueMessages>
    {
        /// <summary>
        /// The key columns follow the first name, criteria before value message, and ByKey is
        /// called in that order.
        /// </summary>
        public CDAEditorCriteriaValueMessage() : base("EditorCriteriaValueMessageID", "EditorCriteriaID", "ValueMessageID") { }

        public CEEditorCriteriaValueMessages GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID, enColEditorCriteriaValueMessage SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("ValueMessageID", ValueMessage_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorCriteriaValueMessage GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID)
        {
            return ByKey(EditorCriteria_ID, ValueMessage_ID);
        }

        /// <summary>
        /// The sort arguments follow PageSize and PageNum here.
        /// </summary>
        public CEEditorCriteriaValueMessages GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int ValueMessage_ID, string Keyword, int PageSize, int PageNum, enColEditorCriteriaValueMessage SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("ValueMessageID", ValueMessage_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
