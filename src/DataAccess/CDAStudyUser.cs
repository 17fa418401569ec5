/*
 * Reads the links between studies and users, filtering lists by study ID, user ID and the caller's
 * temporary study filter through CDAStudy.InUserFilter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudyUser : CDABase<CEStudyUser, CEStudyUsers>
    {
        /// <summary>
        /// Study ID then user ID form the key, in the order GetByPrimaryKey passes to ByKey.
        /// </summary>
        public CDAStudyUser() : base(null, "StudyID", "UserID") { }

        public CEStudyUsers GetByForeignKey(int AuthUserID, int Study_ID, int User_ID, string FilterID, enColStudyUser SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // User_ID filters the linked user column, while AuthUserID reaches only InUserFilter,
            // which selects whose temporary filter is read.
            return Query(new[] { Key("StudyID", Study_ID), Key("UserID", User_ID), CDAStudy.InUserFilter(AuthUserID, FilterID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudyUser GetByPrimaryKey(int AuthUserID, int Study_ID, int User_ID)
        {
            return ByKey(Study_ID, User_ID);
        }

        public CEStudyUsers GetSearchByForeignKey(int AuthUserID, int Study_ID, int User_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColStudyUser SortColumn, bool SortAscending)
        {
            // The same filters as the list, with the keyword filter appended.
            return Query(new[] { Key("StudyID", Study_ID), Key("UserID", User_ID), CDAStudy.InUserFilter(AuthUserID, FilterID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
