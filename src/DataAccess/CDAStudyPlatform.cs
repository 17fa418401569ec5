/*
 * Reads the links between studies and platforms. Lists also apply CDAStudy.InUserFilter, which
 * limits rows to studies held in the caller's temporary filter, and single links come from ByKey
 * using study ID and platform ID.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudyPlatform : CDABase<CEStudyPlatform, CEStudyPlatforms>
    {
        /// <summary>
        /// The key is study ID, then platform ID, matching GetByPrimaryKey's call to ByKey.
        /// </summary>
        public CDAStudyPlatform() : base(null, "StudyID", "PlatformID") { }

        public CEStudyPlatforms GetByForeignKey(int AuthUserID, int Study_ID, int Platform_ID, string FilterID, enColStudyPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // InUserFilter matches t."StudyID", which this table has, and it is the only filter
            // here that receives AuthUserID.
            return Query(new[] { Key("StudyID", Study_ID), Key("PlatformID", Platform_ID), CDAStudy.InUserFilter(AuthUserID, FilterID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudyPlatform GetByPrimaryKey(int AuthUserID, int Study_ID, int Platform_ID)
        {
            return ByKey(Study_ID, Platform_ID);
        }

        public CEStudyPlatforms GetSearchByForeignKey(int AuthUserID, int Study_ID, int Platform_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColStudyPlatform SortColumn, bool SortAscending)
        {
            // The search keeps the same filters and appends the keyword filter after InUserFilter.
            return Query(new[] { Key("StudyID", Study_ID), Key("PlatformID", Platform_ID), CDAStudy.InUserFilter(AuthUserID, FilterID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
