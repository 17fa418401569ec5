using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessageStatement : CDABase<CEValueMessageStatement, CEValueMessageStatements>
    {
        public CDAValueMessageStatement() : base("ValueMessageStatementID", "ValueMessageID", "StatementID") { }

        public CEValueMessageStatements GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("StatementID", Statement_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, null, true, 0, 0);
        }

        public CEValueMessageStatements GetByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, enColValueMessageStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("StatementID", Statement_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessageStatement GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int Statement_ID)
        {
            return ByKey(ValueMessage_ID, Statement_ID);
        }

        public CEValueMessageStatements GetSearchByForeignKey(int AuthUserID, int ValueMessage_ID, int Statement_ID, int FilterEditorCriteriaID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessageStatement SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessage_ID), Key("StatementID", Statement_ID), Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
