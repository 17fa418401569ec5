/*
 * Reads archive rows: one by its key, a sorted page of all rows, or a page that matches a keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAArchive : CDABase<CEArchive, CEArchives>
    {
        public CDAArchive() : base("ArchiveID", "ArchiveID") { }

        public CEArchives GetByForeignKey(int AuthUserID, enColArchive SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // With an empty filter array nothing narrows the rows, so the page is drawn from the
            // whole table.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// The key is a long, unlike the int keys of the other tables here.
        /// </summary>
        public CEArchive GetByPrimaryKey(int AuthUserID, long Archive_ID)
        {
            return ByKey(Archive_ID);
        }

        public CEArchives GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColArchive SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
