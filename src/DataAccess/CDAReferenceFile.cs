/*
 * Reads reference file rows looked up by the StatementID and FileID pair. The list methods filter
 * on statement and file and, through ValueMessage, on whether the statement belongs to a value
 * message. The search appends a keyword term after these.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAReferenceFile : CDABase<CEReferenceFile, CEReferenceFiles>
    {
        public CDAReferenceFile() : base(null, "StatementID", "FileID") { }

        /// <summary>The reference files of the statements linked to the value message.</summary>
        private static CFilter ValueMessage(int ValueMessageID)
        {
            // Matches on StatementID only, so every file row of a statement linked to the value
            // message qualifies. A statement linked to the message several times still yields each
            // file row once, since EXISTS only tests for a match.
            return Join("EXISTS (SELECT 1 FROM \"ValueMessageStatement\" o WHERE o.\"StatementID\" = t.\"StatementID\" AND o.\"ValueMessageID\" = @p)", ValueMessageID);
        }

        public CEReferenceFiles GetByForeignKey(int AuthUserID, int Statement_ID, int File_ID, int ValueMessageID, enColReferenceFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("StatementID", Statement_ID), Key("FileID", File_ID), ValueMessage(ValueMessageID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEReferenceFile GetByPrimaryKey(int AuthUserID, int Statement_ID, int File_ID)
        {
            return ByKey(Statement_ID, File_ID);
        }

        public CEReferenceFiles GetSearchByForeignKey(int AuthUserID, int Statement_ID, int File_ID, int ValueMessageID, string Keyword, int PageSize, int PageNum, enColReferenceFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("StatementID", Statement_ID), Key("FileID", File_ID), ValueMessage(ValueMessageID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
