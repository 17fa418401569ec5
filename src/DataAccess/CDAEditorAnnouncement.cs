using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorAnnouncement : CDABase<CEEditorAnnouncement, CEEditorAnnouncements>
    {
        public CDAEditorAnnouncement() : base("AnnouncementID", "AnnouncementID") { }

        public CEEditorAnnouncements GetByForeignKey(int AuthUserID, int? User_ID, int? Classification_ID, int? ClassificationPlatform_ID, int? Component_ID, int? Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, enColEditorAnnouncement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("ContentID", Content_ID), Kw(Search), Flag("IsViewed", IsViewed), Custom("IsFilterExpireDate", IsFilterExpireDate), Custom("FilterInclusiveClassificationPlatformID", FilterInclusiveClassificationPlatformID), Custom("IsFilterUserPermission", IsFilterUserPermission) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorAnnouncement GetByPrimaryKey(int AuthUserID, int Announcement_ID)
        {
            return ByKey(Announcement_ID);
        }

        public CEEditorAnnouncements GetSearchByForeignKey(int AuthUserID, int? User_ID, int? Classification_ID, int? ClassificationPlatform_ID, int? Component_ID, int? Content_ID, string Search, int IsViewed, int IsFilterExpireDate, int FilterInclusiveClassificationPlatformID, int IsFilterUserPermission, string Keyword, int PageSize, int PageNum, enColEditorAnnouncement SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("ContentID", Content_ID), Kw(Search), Flag("IsViewed", IsViewed), Custom("IsFilterExpireDate", IsFilterExpireDate), Custom("FilterInclusiveClassificationPlatformID", FilterInclusiveClassificationPlatformID), Custom("IsFilterUserPermission", IsFilterUserPermission), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
