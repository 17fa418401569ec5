using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStatement : CDABase<CEStatement, CEStatements>
    {
        public CDAStatement() : base("StatementID", "StatementID") { }

        public CEStatements GetByForeignKey(int AuthUserID, int ValueMessageID, enColStatement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessageID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStatement GetByPrimaryKey(int AuthUserID, int Statement_ID)
        {
            return ByKey(Statement_ID);
        }

        public CEStatements GetSearchByForeignKey(int AuthUserID, int ValueMessageID, string Keyword, int PageSize, int PageNum, enColStatement SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ValueMessageID", ValueMessageID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
