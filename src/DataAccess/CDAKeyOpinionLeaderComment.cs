/*
 * Reads comments on key opinion leaders by CommentID, or as lists filtered by leader and by the
 * UserID of the comment, with a keyword filter added when searching.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAKeyOpinionLeaderComment : CDABase<CEKeyOpinionLeaderComment, CEKeyOpinionLeaderComments>
    {
        public CDAKeyOpinionLeaderComment() : base("CommentID", "CommentID") { }

        public CEKeyOpinionLeaderComments GetByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int User_ID, enColKeyOpinionLeaderComment SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Both IDs are plain ints here, unlike the nullable user IDs in some sibling classes.
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("UserID", User_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEKeyOpinionLeaderComment GetByPrimaryKey(int AuthUserID, int Comment_ID)
        {
            return ByKey(Comment_ID);
        }

        /// <summary>
        /// Paging precedes sorting in this signature and is reordered for Query.
        /// </summary>
        public CEKeyOpinionLeaderComments GetSearchByForeignKey(int AuthUserID, int KeyOpinionLeader_ID, int User_ID, string Keyword, int PageSize, int PageNum, enColKeyOpinionLeaderComment SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("UserID", User_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
