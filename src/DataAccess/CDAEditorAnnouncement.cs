/*
 * Reads editor announcements under a wide set of filters. Key filters cover user, classification,
 * classification platform, component and content, and a flag covers IsViewed. Three SQL filters
 * handle expiry, platform scope including rows with no platform, and the requesting user's roles.
 * Both list methods build the same array and pass it with sort and paging to the inherited Query;
 * the search form appends the keyword after the Search filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorAnnouncement : CDABase<CEEditorAnnouncement, CEEditorAnnouncements>
    {
        public CDAEditorAnnouncement() : base("AnnouncementID", "AnnouncementID") { }

        /// <summary>1: only announcements that have not expired; otherwise all.</summary>
        private static CFilter FilterExpireDate(int IsFilterExpireDate)
        {
            // DateTime.Now is read when the filter is built, in the local time of the machine
            // running this code. The comparison is strict, so a row expiring at exactly that
            // instant is left out, and a NULL ExpireDate counts as not expired.
            return Where("t.\"ExpireDate\" IS NULL OR t.\"ExpireDate\" > @p", DateTime.Now, IsFilterExpireDate == 1);
        }

        /// <summary>The announcements of the classification platform and those of no platform.</summary>
        private static CFilter FilterInclusiveClassificationPlatform(int FilterInclusiveClassificationPlatformID)
        {
            // Takes no condition argument, unlike the Where filters here. With id 7, it keeps rows
            // whose ClassificationPlatformID is 7 or NULL.
            return Join("t.\"ClassificationPlatformID\" IS NULL OR t.\"ClassificationPlatformID\" = @p", FilterInclusiveClassificationPlatformID);
        }

        /// <summary>1: only announcements of no platform or of a classification platform in which the user holds a role; otherwise all.</summary>
        private static CFilter FilterUserPermission(int AuthUserID, int IsFilterUserPermission)
        {
            // The user reaches a platform by holding a role: UserClassificationPlatformRole joins
            // ClassificationPlatformRole on RoleID, and that role's classification and platform
            // pair is matched to a ClassificationPlatform row. That row's ID must equal the
            // announcement's ClassificationPlatformID, and AuthUserID is the value bound to @p.
            return Where("t.\"ClassificationPlatformID\" IS NULL OR EXISTS (SELECT 1 FROM \"UserClassificationPlatformRole\" u JOIN \"ClassificationPlatformRole\" r ON r.\"RoleID\" = u.\"RoleID\" JOIN \"ClassificationPlatform\" c ON c.\"ClassificationID\" = r.\"ClassificationID\" AND c.\"PlatformID\" = r.\"PlatformID\" WHERE u.\"UserID\" = @p AND c.\"ID\" = t.\"ClassificationPlatformID\")", AuthUserID, IsFilterUserPermission == 1);
        }

        public CEEditorAnnouncements GetByForeignKey(int AuthUserID, int? User_ID, int? Classification_ID, int? ClassificationPlatform_ID, int? Component_ID, int? Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, enColEditorAnnouncement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("ContentID", Content_ID), Kw(Search), Flag("IsViewed", IsViewed), FilterExpireDate(IsFilterExpireDate), FilterInclusiveClassificationPlatform(FilterInclusiveClassificationPlatformID), FilterUserPermission(AuthUserID, IsFilterUserPermission) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorAnnouncement GetByPrimaryKey(int AuthUserID, int Announcement_ID)
        {
            return ByKey(Announcement_ID);
        }

        public CEEditorAnnouncements GetSearchByForeignKey(int AuthUserID, int? User_ID, int? Classification_ID, int? ClassificationPlatform_ID, int? Component_ID, int? Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, string Keyword, int PageSize, int PageNum, enColEditorAnnouncement SortColumn, bool SortAscending)
        {
            // Search and Keyword both become keyword filters, so this array holds two of them.
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("ContentID", Content_ID), Kw(Search), Flag("IsViewed", IsViewed), FilterExpireDate(IsFilterExpireDate), FilterInclusiveClassificationPlatform(FilterInclusiveClassificationPlatformID), FilterUserPermission(AuthUserID, IsFilterUserPermission), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
