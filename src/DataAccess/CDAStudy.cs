using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAStudy : CDABase<CEStudy, CEStudys>
    {
        public CDAStudy() : base("StudyID", "StudyID") { }

        /// <summary>The studies linked to the platform; 0 is no filter.</summary>
        private static CFilter OnPlatform(int FilterPlatformID)
        {
            return Join("EXISTS (SELECT 1 FROM \"StudyPlatform\" o WHERE o.\"StudyID\" = t.\"StudyID\" AND o.\"PlatformID\" = @p)", FilterPlatformID);
        }

        /// <summary>The studies running on the day: started on or before it, not ended before it; DateTime.MinValue is no filter.</summary>
        private static CFilter OnDate(DateTime FilterDate)
        {
            return Where("\"StartDate\"::date <= @p::date AND (\"EndDate\" IS NULL OR \"EndDate\"::date >= @p::date)", FilterDate, FilterDate != DateTime.MinValue);
        }

        /// <summary>
        /// The rows of the studies that the caller's temporary filter FilterID holds (its EditorTempUserFilterValue
        /// items, saved by CSEditorTempUserFilterValue); null or "" is no filter. Used by the study link tables too.
        /// </summary>
        internal static CFilter InUserFilter(int AuthUserID, string FilterID)
        {
            return Where("EXISTS (SELECT 1 FROM \"EditorTempUserFilterValue\" f WHERE f.\"FilterID\" = (@p)[1] AND f.\"UserID\" = (@p)[2]::int AND f.\"ItemID\" = t.\"StudyID\")",
                new[] { FilterID, AuthUserID.ToString() }, !string.IsNullOrEmpty(FilterID));
        }

        public CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID)
        {
            return Query(new[] { OnPlatform(FilterPlatformID), Flag("IsCompleted", IsCompleted), OnDate(FilterDate), InUserFilter(AuthUserID, FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID) }, null, true, 0, 0);
        }

        public CEStudys GetByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, enColStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { OnPlatform(FilterPlatformID), Flag("IsCompleted", IsCompleted), OnDate(FilterDate), InUserFilter(AuthUserID, FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEStudy GetByPrimaryKey(int AuthUserID, int Study_ID)
        {
            return ByKey(Study_ID);
        }

        public CEStudys GetSearchByForeignKey(int AuthUserID, int FilterPlatformID, int IsCompleted, DateTime FilterDate, string FilterID, int ClassificationID, int ComponentID, string Keyword, int PageSize, int PageNum, enColStudy SortColumn, bool SortAscending)
        {
            return Query(new[] { OnPlatform(FilterPlatformID), Flag("IsCompleted", IsCompleted), OnDate(FilterDate), InUserFilter(AuthUserID, FilterID), Key("ClassificationID", ClassificationID), Key("ComponentID", ComponentID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
