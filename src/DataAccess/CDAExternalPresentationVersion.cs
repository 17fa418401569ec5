/*
 * Reads presentation versions by ID or by parent presentation, optionally narrowed by whether that
 * parent is active. PresentationActive checks the parent row through an EXISTS subquery on the
 * presentation table.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalPresentationVersion : CDABase<CEExternalPresentationVersion, CEExternalPresentationVersions>
    {
        public CDAExternalPresentationVersion() : base("VersionID", "VersionID") { }

        /// <summary>IsPresentationActive: 1/0 the IsActive of the version's presentation, -1 any.</summary>
        private static CFilter PresentationActive(int IsPresentationActive)
        {
            // COALESCE makes a null IsActive count as false, so such parents match when the value
            // is 0. A version whose PresentationID has no presentation row fails the EXISTS for
            // both 0 and 1. Any value except 1 behaves as 0, and -1 sets the last argument to
            // false.
            return Where("EXISTS (SELECT 1 FROM \"ExternalPresentation\" p WHERE p.\"PresentationID\" = t.\"PresentationID\" AND COALESCE(p.\"IsActive\", FALSE) = (@p = 1))", IsPresentationActive, IsPresentationActive != -1);
        }

        public CEExternalPresentationVersions GetByForeignKey(int AuthUserID, int Presentation_ID, int IsPresentationActive, enColExternalPresentationVersion SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("PresentationID", Presentation_ID), PresentationActive(IsPresentationActive) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalPresentationVersion GetByPrimaryKey(int AuthUserID, int Version_ID)
        {
            return ByKey(Version_ID);
        }

        public CEExternalPresentationVersions GetSearchByForeignKey(int AuthUserID, int Presentation_ID, int IsPresentationActive, string Keyword, int PageSize, int PageNum, enColExternalPresentationVersion SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("PresentationID", Presentation_ID), PresentationActive(IsPresentationActive), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
