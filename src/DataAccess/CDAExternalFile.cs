/*
 * Reads external files by FileID or by the subsection they belong to. It builds SubsectionID and
 * keyword filters for the shared Query helper and uses ByKey for the single-row lookup.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalFile : CDABase<CEExternalFile, CEExternalFiles>
    {
        public CDAExternalFile() : base("FileID", "FileID") { }

        public CEExternalFiles GetByForeignKey(int AuthUserID, int Subsection_ID, enColExternalFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("SubsectionID", Subsection_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalFile GetByPrimaryKey(int AuthUserID, int File_ID)
        {
            return ByKey(File_ID);
        }

        /// <summary>
        /// This signature takes paging before sorting while Query takes sorting first, so callers
        /// must follow this method's order.
        /// </summary>
        public CEExternalFiles GetSearchByForeignKey(int AuthUserID, int Subsection_ID, string Keyword, int PageSize, int PageNum, enColExternalFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("SubsectionID", Subsection_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
