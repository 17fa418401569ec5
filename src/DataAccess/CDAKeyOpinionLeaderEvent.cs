/*
 * Reads links between key opinion leaders and events, keyed by leader and event ID. The lists
 * filter on either ID and a search text, and the search method adds its Keyword as a further
 * keyword filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeaderEvent : CDABase<CEKeyOpinionLeaderEvent, CEKeyOpinionLeaderEvents>
    {
        /// <summary>
        /// The key names are in the order that GetByPrimaryKey hands its two IDs to ByKey.
        /// </summary>
        public CDAKeyOpinionLeaderEvent() : base(null, "KeyOpinionLeaderID", "EventID") { }

        public CEKeyOpinionLeaderEvents GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Event_ID, string Search, enColKeyOpinionLeaderEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("EventID", Event_ID), Kw(Search) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeaderEvent GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Event_ID)
        {
            return ByKey(KeyOpinionLeader_ID, Event_ID);
        }

        public CEKeyOpinionLeaderEvents GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Event_ID, string Search, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderEvent SortColumn, bool SortAscending)
        {
            // Search and Keyword both go through Kw, so both texts are applied as separate
            // filters.
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("EventID", Event_ID), Kw(Search), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
