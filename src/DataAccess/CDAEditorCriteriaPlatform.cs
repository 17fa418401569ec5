/*
 * Reads the links between editor criteria and platforms, keyed by the pair of criteria id and
 * platform id. One GetByForeignKey overload has no sort or paging arguments and passes null, true
 * and zeros to the inherited Query. The other overload and the search method pass the caller's
 * values.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorCriteriaPlatform : CDABase<CEEditorCriteriaPlatform, CEEditorCriteriaPlatforms>
    {
        /// <summary>
        /// ByKey later gets two values, matching EditorCriteriaID and PlatformID after the first
        /// name.
        /// </summary>
        public CDAEditorCriteriaPlatform() : base("EditorCriteriaPlatformID", "EditorCriteriaID", "PlatformID") { }

        public CEEditorCriteriaPlatforms GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("PlatformID", Platform_ID) }, null, true, 0, 0);
        }

        public CEEditorCriteriaPlatforms GetByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID, enColEditorCriteriaPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("PlatformID", Platform_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorCriteriaPlatform GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID)
        {
            // The order matches the constructor; swapping the two ids would look up a different
            // pair.
            return ByKey(EditorCriteria_ID, Platform_ID);
        }

        public CEEditorCriteriaPlatforms GetSearchByForeignKey(int AuthUserID, int EditorCriteria_ID, int Platform_ID, string Keyword, int PageSize, int PageNum, enColEditorCriteriaPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorCriteriaID", EditorCriteria_ID), Key("PlatformID", Platform_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
