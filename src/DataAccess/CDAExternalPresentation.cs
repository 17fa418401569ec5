/*
 * Reads external presentations by ID, or as lists narrowed by whether they have any version and by
 * their IsActive flag. HasVersions turns the version test into a correlated EXISTS on the version
 * table.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalPresentation : CDABase<CEExternalPresentation, CEExternalPresentations>
    {
        public CDAExternalPresentation() : base("PresentationID", "PresentationID") { }

        /// <summary>FilterHasVersions: 1 the presentations with a version, 0 those without, -1 any.</summary>
        private static CFilter HasVersions(int FilterHasVersions)
        {
            // The EXISTS result is compared with (@p = 1): with 1, only presentations that have a
            // version match, while 0, or any other value but 1 such as 2, matches those without
            // one; -1 sets the last argument to false.
            return Where("EXISTS (SELECT 1 FROM \"ExternalPresentationVersion\" v WHERE v.\"PresentationID\" = t.\"PresentationID\") = (@p = 1)", FilterHasVersions, FilterHasVersions != -1);
        }

        public CEExternalPresentations GetByForeignKey(int AuthUserID, int FilterHasVersions, int IsActive, enColExternalPresentation SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { HasVersions(FilterHasVersions), Flag("IsActive", IsActive) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalPresentation GetByPrimaryKey(int AuthUserID, int Presentation_ID)
        {
            return ByKey(Presentation_ID);
        }

        public CEExternalPresentations GetSearchByForeignKey(int AuthUserID, int FilterHasVersions, int IsActive, string Keyword, int PageSize, int PageNum, enColExternalPresentation SortColumn, bool SortAscending)
        {
            return Query(new[] { HasVersions(FilterHasVersions), Flag("IsActive", IsActive), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
