/*
 * Reads external sections by SectionID or by presentation version. It builds a
 * PresentationVersionID filter, plus a keyword filter in the search variant, and hands them to the
 * shared Query helper.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalSection : CDABase<CEExternalSection, CEExternalSections>
    {
        public CDAExternalSection() : base("SectionID", "SectionID") { }

        public CEExternalSections GetByForeignKey(int AuthUserID, int Presentation_Version_ID, enColExternalSection SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("PresentationVersionID", Presentation_Version_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalSection GetByPrimaryKey(int AuthUserID, int Section_ID)
        {
            return ByKey(Section_ID);
        }

        /// <summary>
        /// Takes paging before sorting, the opposite of GetByForeignKey and Query, so positional
        /// callers must not mix the two orders.
        /// </summary>
        public CEExternalSections GetSearchByForeignKey(int AuthUserID, int Presentation_Version_ID, string Keyword, int PageSize, int PageNum, enColExternalSection SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("PresentationVersionID", Presentation_Version_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
