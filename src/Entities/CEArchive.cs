/*
 * Captures an entity for archiving: the constructor records its base type name, the transaction
 * ID, the comment, its JSON and the local time, and leaves ArchiveID, UpdateBy and Username at
 * their defaults.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    /// <summary>One archived save or delete: the entity's type and JSON, with the transaction and comment.</summary>
    public class CEArchive : CEntityBase
    {
        public CEArchive() { }

        public CEArchive(IArchiveable entity, int transactionID, string saveComment)
        {
            Type type = entity.GetType();
            while (type.Name.EndsWith("_JSON")) type = type.BaseType;
            EntityType = type.Name;
            TransactionID = transactionID;
            Comment = saveComment;
            // The runtime type is passed rather than the interface, so System.Text.Json writes
            // every property of the concrete class, including those a _JSON subclass adds.
            EntityJSON = JsonSerializer.Serialize(entity, entity.GetType(), CLibraryUtils.JsonOptions);
            ArchiveDate = DateTime.Now;
        }

        public long ArchiveID { get; set; }
        public int UpdateBy { get; set; }
        public string Username { get; set; }
        public string EntityType { get; set; }
        public string Comment { get; set; }
        public string EntityJSON { get; set; }
        public DateTime ArchiveDate { get; set; }
    }

    public class CEArchives : List<CEArchive> { }

    [Flags]
    public enum enColArchive : long
    {
        All = 0,
        ArchiveID = 1L << 0,
        UpdateBy = 1L << 1,
        Username = 1L << 2,
        EntityType = 1L << 3,
        Comment = 1L << 5,
        EntityJSON = 1L << 6,
        ArchiveDate = 1L << 7,
    }
}
