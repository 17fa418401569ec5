/*
 * Reads section-to-subsection links keyed by SectionID and SubsectionID. List rows also carry the
 * subsection's name through a linked subquery. Version narrows the lists to sections of one
 * presentation version by looking through the section table.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalSectionSubsection : CDABase<CEExternalSectionSubsection, CEExternalSectionSubsections>
    {
        /// <summary>
        /// The key names follow the order that GetByPrimaryKey passes to ByKey: section first, then
        /// subsection.
        /// </summary>
        public CDAExternalSectionSubsection() : base(null, "SectionID", "SubsectionID")
        {
            // The linked value is named SubsectionDisplayName but reads the Name column of the
            // subsection matched on the row's SubsectionID.
            Linked["SubsectionDisplayName"] = "SELECT s.\"Name\" FROM \"ExternalSubsection\" s WHERE s.\"SubsectionID\" = t.\"SubsectionID\"";
        }

        /// <summary>The links of the sections of that presentation version (0 any).</summary>
        private static CFilter Version(int PresentationVersionID)
        {
            // Built with Join rather than Where, and given no condition flag, unlike the Where
            // filters in the sibling classes.
            return Join("EXISTS (SELECT 1 FROM \"ExternalSection\" s WHERE s.\"SectionID\" = t.\"SectionID\" AND s.\"PresentationVersionID\" = @p)", PresentationVersionID);
        }

        public CEExternalSectionSubsections GetByForeignKey(int AuthUserID, int Section_ID, int Subsection_ID, int? SubsectionType_ID, int PresentationVersionID, enColExternalSectionSubsection SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // SubsectionType_ID is nullable, unlike the two key IDs, and filters on the
            // SubsectionTypeID column of the link rows.
            return Query(new[] { Key("SectionID", Section_ID), Key("SubsectionID", Subsection_ID), Key("SubsectionTypeID", SubsectionType_ID), Version(PresentationVersionID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalSectionSubsection GetByPrimaryKey(int AuthUserID, int Section_ID, int Subsection_ID)
        {
            return ByKey(Section_ID, Subsection_ID);
        }

        public CEExternalSectionSubsections GetSearchByForeignKey(int AuthUserID, int Section_ID, int Subsection_ID, int? SubsectionType_ID, int PresentationVersionID, string Keyword, int PageSize, int PageNum, enColExternalSectionSubsection SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("SectionID", Section_ID), Key("SubsectionID", Subsection_ID), Key("SubsectionTypeID", SubsectionType_ID), Version(PresentationVersionID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
