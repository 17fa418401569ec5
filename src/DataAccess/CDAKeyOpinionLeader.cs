/*
 * Reads key opinion leaders by ID, or as lists narrowed by company user, a search text and the
 * HasDevelopmentPlan flag. Each of these is turned into a filter for the shared Query helper.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeader : CDABase<CEKeyOpinionLeader, CEKeyOpinionLeaders>
    {
        public CDAKeyOpinionLeader() : base("KeyOpinionLeaderID", "KeyOpinionLeaderID") { }

        public CEKeyOpinionLeaders GetByForeignKey(int AuthUserID, int? Company_User_ID, string Search, int HasDevelopmentPlan, enColKeyOpinionLeader SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Company_User_ID is nullable, and Search goes through the same keyword filter that
            // the search methods use for Keyword.
            return Query(new[] { Key("CompanyUserID", Company_User_ID), Kw(Search), Flag("HasDevelopmentPlan", HasDevelopmentPlan) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int KeyOpinionLeader_ID)
        {
            return ByKey(KeyOpinionLeader_ID);
        }

        public CEKeyOpinionLeaders GetSearchByForeignKey(int AuthUserID, int? Company_User_ID, string Search, int HasDevelopmentPlan, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeader SortColumn, bool SortAscending)
        {
            // Search and Keyword each add their own keyword filter, so both texts narrow the list.
            return Query(new[] { Key("CompanyUserID", Company_User_ID), Kw(Search), Flag("HasDevelopmentPlan", HasDevelopmentPlan), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
