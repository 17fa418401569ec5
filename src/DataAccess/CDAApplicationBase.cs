using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Npgsql;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    /// <summary>Application-wide queries that span several tables.</summary>
    public class CDAApplicationBase
    {
        /// <summary>Whether the table behind the entity (its name without CE) exists in this database.</summary>
        public bool IsDefinedEntityTable<T>(int AuthUserID)
        {
            return CDAExec.Run(null, tx =>
            {
                using (NpgsqlCommand cmd = CDAExec.Command(tx, "SELECT to_regclass(quote_ident(@p0)) IS NOT NULL", new object[] { typeof(T).Name.Substring(2) }))
                    return (bool)cmd.ExecuteScalar();
            });
        }
    }
}
