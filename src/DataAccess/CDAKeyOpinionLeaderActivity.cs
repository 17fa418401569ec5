/*
 * Reads links between key opinion leaders and activities, keyed by both IDs. The list methods
 * filter on either ID and a search text, and the search method adds a second keyword filter for
 * Keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeaderActivity : CDABase<CEKeyOpinionLeaderActivity, CEKeyOpinionLeaderActivitys>
    {
        /// <summary>
        /// The key names follow the order that GetByPrimaryKey passes to ByKey: leader first, then
        /// activity.
        /// </summary>
        public CDAKeyOpinionLeaderActivity() : base(null, "KeyOpinionLeaderID", "ActivityID") { }

        public CEKeyOpinionLeaderActivitys GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Activity_ID, string Search, enColKeyOpinionLeaderActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("ActivityID", Activity_ID), Kw(Search) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeaderActivity GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Activity_ID)
        {
            return ByKey(KeyOpinionLeader_ID, Activity_ID);
        }

        public CEKeyOpinionLeaderActivitys GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Activity_ID, string Search, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderActivity SortColumn, bool SortAscending)
        {
            // Search and Keyword become two separate keyword filters in the same array.
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("ActivityID", Activity_ID), Kw(Search), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
