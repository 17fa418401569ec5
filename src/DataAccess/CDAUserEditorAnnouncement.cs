/*
 * Reads UserEditorAnnouncement rows, keyed by UserID and AnnouncementID. The arguments become
 * CDABase filters for Query, or key values for ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserEditorAnnouncement : CDABase<CEUserEditorAnnouncement, CEUserEditorAnnouncements>
    {
        public CDAUserEditorAnnouncement() : base(null, "UserID", "AnnouncementID") { }

        public CEUserEditorAnnouncements GetByForeignKey(int AuthUserID, int User_ID, int Announcement_ID, enColUserEditorAnnouncement SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Either ID may be 0 to leave it out. For example, User_ID 7 with Announcement_ID 0
            // gives every row of user 7.
            return Query(new[] { Key("UserID", User_ID), Key("AnnouncementID", Announcement_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserEditorAnnouncement GetByPrimaryKey(int AuthUserID, int User_ID, int Announcement_ID)
        {
            return ByKey(User_ID, Announcement_ID);
        }

        public CEUserEditorAnnouncements GetSearchByForeignKey(int AuthUserID, int User_ID, int Announcement_ID, string Keyword, int PageSize, int PageNum, enColUserEditorAnnouncement SortColumn, bool SortAscending)
        {
            // The keyword is matched case-insensitively inside any string column and is ANDed with
            // the two key filters.
            return Query(new[] { Key("UserID", User_ID), Key("AnnouncementID", Announcement_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
