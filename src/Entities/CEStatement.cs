/*
 * Holds one statement with its files, content links, reference files and repository resources as
 * lists. CEStatement_JSON adds two folder paths and a CEContent_JSON array and implements
 * IFileEntity. The flags enum, with Undefined as 0, covers only StatementID and Name.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStatement : CEntityBase
    {
        public int StatementID { get; set; }
        public CEFiles FileList { get; set; }
        public CEStatementContents StatementContentList { get; set; }
        public CEReferenceFiles StatementReferenceFiles { get; set; }
        public CERepositoryResourceStatements StatementResources { get; set; }
        public string Name { get; set; }
    }

    public class CEStatement_JSON : CEStatement, IFileEntity
    {
        public string BaseDestinationFolderPath { get; set; }
        public string BaseUploadFolderPath { get; set; }
        public CEContent_JSON[] ContentList { get; set; }
    }

    public class CEStatements : List<CEStatement> { }

    [Flags]
    public enum enColStatement : long
    {
        Undefined = 0,
        StatementID = 1L << 0,
        Name = 1L << 1,
    }
}
