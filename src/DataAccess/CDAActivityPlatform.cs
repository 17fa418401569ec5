/*
 * Reads rows that link an activity to a platform, keyed by both ids. Each row carries the
 * platform's name from a correlated subquery registered in the constructor.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAActivityPlatform : CDABase<CEActivityPlatform, CEActivityPlatforms>
    {
        public CDAActivityPlatform() : base(null, "ActivityID", "PlatformID")
        {
            // Exposed under the plain name Name and read from Platform with the row aliased t;
            // when no platform matches, the scalar subquery gives null.
            Linked["Name"] = "SELECT p.\"Name\" FROM \"Platform\" p WHERE p.\"PlatformID\" = t.\"PlatformID\"";
        }

        public CEActivityPlatforms GetByForeignKey(int AuthUserID, int Activity_ID, int Platform_ID, enColActivityPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ActivityID", Activity_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEActivityPlatform GetByPrimaryKey(int AuthUserID, int Activity_ID, int Platform_ID)
        {
            // The arguments follow the key columns passed to the base constructor, ActivityID then
            // PlatformID.
            return ByKey(Activity_ID, Platform_ID);
        }

        public CEActivityPlatforms GetSearchByForeignKey(int AuthUserID, int Activity_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColActivityPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ActivityID", Activity_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
