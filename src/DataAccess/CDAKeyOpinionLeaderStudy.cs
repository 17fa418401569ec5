/*
 * Reads links between key opinion leaders and studies, keyed by both IDs. The list methods also
 * narrow rows by a user filter that CDAStudy builds, so they share that helper's rule with the
 * study class.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeaderStudy : CDABase<CEKeyOpinionLeaderStudy, CEKeyOpinionLeaderStudys>
    {
        public CDAKeyOpinionLeaderStudy() : base(null, "KeyOpinionLeaderID", "StudyID") { }

        public CEKeyOpinionLeaderStudys GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Study_ID, string FilterID, enColKeyOpinionLeaderStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // This is the only call here that uses AuthUserID, passing it with FilterID to
            // CDAStudy.InUserFilter; a change to that helper changes these results too.
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("StudyID", Study_ID), CDAStudy.InUserFilter(AuthUserID, FilterID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeaderStudy GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID, int Study_ID)
        {
            return ByKey(KeyOpinionLeader_ID, Study_ID);
        }

        public CEKeyOpinionLeaderStudys GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int Study_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderStudy SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("StudyID", Study_ID), CDAStudy.InUserFilter(AuthUserID, FilterID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
