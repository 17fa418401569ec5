/*
 * Reads event-to-platform links keyed by EventID and PlatformID. Each row also carries the
 * platform's Name through a linked subquery that the constructor sets up.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEventPlatform : CDABase<CEEventPlatform, CEEventPlatforms>
    {
        /// <summary>
        /// The first base argument is null here, unlike the single-key classes that pass their ID
        /// column there; the two key names follow the order ByKey receives them in GetByPrimaryKey.
        /// </summary>
        public CDAEventPlatform() : base(null, "EventID", "PlatformID")
        {
            // The subquery ties to the queried row through the alias t, so the main query must
            // keep that alias.
            Linked["Name"] = "SELECT p.\"Name\" FROM \"Platform\" p WHERE p.\"PlatformID\" = t.\"PlatformID\"";
        }

        public CEEventPlatforms GetByForeignKey(int AuthUserID, int Event_ID, int Platform_ID, enColEventPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EventID", Event_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEventPlatform GetByPrimaryKey(int AuthUserID, int Event_ID, int Platform_ID)
        {
            return ByKey(Event_ID, Platform_ID);
        }

        public CEEventPlatforms GetSearchByForeignKey(int AuthUserID, int Event_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColEventPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EventID", Event_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
