/*
 * Reads external subsections by SubsectionID or by their SectionID. It passes a section filter,
 * plus a keyword filter when searching, to the shared Query helper, and uses ByKey for a single
 * row.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalSubsection : CDABase<CEExternalSubsection, CEExternalSubsections>
    {
        public CDAExternalSubsection() : base("SubsectionID", "SubsectionID") { }

        public CEExternalSubsections GetByForeignKey(int AuthUserID, int SectionID, enColExternalSubsection SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("SectionID", SectionID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalSubsection GetByPrimaryKey(int AuthUserID, int Subsection_ID)
        {
            return ByKey(Subsection_ID);
        }

        /// <summary>
        /// Paging precedes sorting in this signature and is reordered for Query.
        /// </summary>
        public CEExternalSubsections GetSearchByForeignKey(int AuthUserID, int SectionID, string Keyword, int PageSize, int PageNum, enColExternalSubsection SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("SectionID", SectionID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
