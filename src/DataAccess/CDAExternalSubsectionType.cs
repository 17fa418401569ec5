/*
 * Reads external subsection types, which have no parent filter. The list method queries with an
 * empty filter array and the search method with only a keyword filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAExternalSubsectionType : CDABase<CEExternalSubsectionType, CEExternalSubsectionTypes>
    {
        public CDAExternalSubsectionType() : base("SubsectionTypeID", "SubsectionTypeID") { }

        public CEExternalSubsectionTypes GetByForeignKey(int AuthUserID, enColExternalSubsectionType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The empty array gives Query no column filter, so only sorting and paging shape the
            // result.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEExternalSubsectionType GetByPrimaryKey(int AuthUserID, int SubsectionType_ID)
        {
            return ByKey(SubsectionType_ID);
        }

        public CEExternalSubsectionTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColExternalSubsectionType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
