using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAValueMessage : CDABase<CEValueMessage, CEValueMessages>
    {
        public CDAValueMessage() : base("ValueMessageID", "ValueMessageID") { }

        public CEValueMessages GetByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, enColValueMessage SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterPermissionEditorGroupID", FilterPermissionEditorGroupID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID)
        {
            return ByKey(ValueMessage_ID);
        }

        public CEValueMessages GetSearchByForeignKey(int AuthUserID, int FilterEditorCriteriaID, int FilterPermissionEditorGroupID, int FilterAllCriteriaEditorGroupID, string Keyword, int PageSize, int PageNum, enColValueMessage SortColumn, bool SortAscending)
        {
            return Query(new[] { Custom("FilterEditorCriteriaID", FilterEditorCriteriaID), Custom("FilterPermissionEditorGroupID", FilterPermissionEditorGroupID), Custom("FilterAllCriteriaEditorGroupID", FilterAllCriteriaEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
