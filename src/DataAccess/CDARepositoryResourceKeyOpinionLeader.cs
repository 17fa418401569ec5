/*
 * Reads the rows that link repository resources to key opinion leaders, with the same shape as the
 * event link reader. Lists build an array of key filters, optionally add a keyword filter, and
 * append the resource-level filters from CDARepositoryResource.OfResource so that the caller's
 * user ID, document type, search text and admin flag apply too. Single rows come from ByKey using
 * the resource and leader IDs.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceKeyOpinionLeader : CDABase<CERepositoryResourceKeyOpinionLeader, CERepositoryResourceKeyOpinionLeaders>
    {
        /// <summary>
        /// Null takes the place where the event link reader names its own ID column, so the
        /// resource and leader IDs are the only key columns, and ByKey receives them in this order.
        /// </summary>
        public CDARepositoryResourceKeyOpinionLeader() : base(null, "ResourceID", "KeyOpinionLeaderID") { }

        public CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The two key filters come first and the OfResource sequence is appended with Concat,
            // which is why System.Linq is imported.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("KeyOpinionLeaderID", KeyOpinionLeader_ID) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID)
        {
            return ByKey(Resource_ID, KeyOpinionLeader_ID);
        }

        public CERepositoryResourceKeyOpinionLeaders GetSearchByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending)
        {
            // Kw(Keyword) goes into the same array as the key filters, ahead of the appended
            // OfResource filters.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Kw(Keyword) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
