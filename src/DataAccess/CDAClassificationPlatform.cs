/*
 * Reads classification-platform rows, whose own key column is ID. Rows come by that key or as
 * sorted pages filtered by classification and platform, with a keyword in the search variant.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClassificationPlatform : CDABase<CEClassificationPlatform, CEClassificationPlatforms>
    {
        /// <summary>
        /// The key column is plain ID; CDAClassificationLayoutContent joins EditorGroup's
        /// ClassificationPlatformID to this same column.
        /// </summary>
        public CDAClassificationPlatform() : base("ID", "ID") { }

        public CEClassificationPlatforms GetByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, enColClassificationPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// ID is this row's own key, the value other tables hold as ClassificationPlatformID.
        /// </summary>
        public CEClassificationPlatform GetByPrimaryKey(int AuthUserID, int ID)
        {
            return ByKey(ID);
        }

        public CEClassificationPlatforms GetSearchByForeignKey(int AuthUserID, int Classification_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColClassificationPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationID", Classification_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
