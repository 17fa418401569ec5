using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAReferenceFile : CDABase<CEReferenceFile, CEReferenceFiles>
    {
        public CDAReferenceFile() : base(null, "StatementID", "FileID") { }

        public CEReferenceFiles GetByForeignKey(int AuthUserID, int Statement_ID, int File_ID, int ValueMessageID, enColReferenceFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("StatementID", Statement_ID), Key("FileID", File_ID), Key("ValueMessageID", ValueMessageID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEReferenceFile GetByPrimaryKey(int AuthUserID, int Statement_ID, int File_ID)
        {
            return ByKey(Statement_ID, File_ID);
        }

        public CEReferenceFiles GetSearchByForeignKey(int AuthUserID, int Statement_ID, int File_ID, int ValueMessageID, string Keyword, int PageSize, int PageNum, enColReferenceFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("StatementID", Statement_ID), Key("FileID", File_ID), Key("ValueMessageID", ValueMessageID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
