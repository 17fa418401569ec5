/*
 * Reads links between key opinion leaders and platforms, keyed by both IDs. The list methods
 * filter on either ID, and the search method adds a keyword filter. Unlike the event-platform
 * class, no platform name is linked in.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeaderPlatform : CDABase<CEKeyOpinionLeaderPlatform, CEKeyOpinionLeaderPlatforms>
    {
        /// <summary>
        /// The key names follow the order of the values that GetByPrimaryKey passes to ByKey.
        /// </summary>
        public CDAKeyOpinionLeaderPlatform() : base(null, "KeyOpinionLeaderID", "PlatformID") { }

        public CEKeyOpinionLeaderPlatforms GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID, enColKeyOpinionLeaderPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeaderPlatform GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID)
        {
            return ByKey(KeyOpinionLeader_ID, Platform_ID);
        }

        public CEKeyOpinionLeaderPlatforms GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderPlatform SortColumn, bool SortAscending)
        {
            // Paging precedes sorting here, the reverse of GetByForeignKey.
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
