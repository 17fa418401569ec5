/*
 * Reads the links between repository resources and platforms. Unlike the event and leader link
 * readers, its lists filter only on the resource ID, the platform ID and the keyword, with no
 * OfResource filters appended, so no Concat or System.Linq is needed.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourcePlatform : CDABase<CERepositoryResourcePlatform, CERepositoryResourcePlatforms>
    {
        /// <summary>
        /// The resource and platform IDs are the key columns, and GetByPrimaryKey passes them to
        /// ByKey in that order.
        /// </summary>
        public CDARepositoryResourcePlatform() : base(null, "ResourceID", "PlatformID") { }

        public CERepositoryResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            // Passes no sort column, ascending order and zero paging values, unlike the overload
            // below, which passes the caller's sort and page.
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourcePlatforms GetByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, enColRepositoryResourcePlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The caller's sort column, direction, page size and page number reach Query
            // unchanged.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourcePlatform GetByPrimaryKey(int AuthUserID, int Resource_ID, int Platform_ID)
        {
            return ByKey(Resource_ID, Platform_ID);
        }

        public CERepositoryResourcePlatforms GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColRepositoryResourcePlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
