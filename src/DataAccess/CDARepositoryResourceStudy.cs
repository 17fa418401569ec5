/*
 * Reads the links between repository resources and studies, restricting lists to the studies held
 * in the caller's temporary filter through CDAStudy.InUserFilter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceStudy : CDABase<CERepositoryResourceStudy, CERepositoryResourceStudys>
    {
        /// <summary>
        /// Only StudyID is named as the key, so GetByPrimaryKey looks up by study alone, even
        /// though the lists also filter on ResourceID.
        /// </summary>
        public CDARepositoryResourceStudy() : base(null, "StudyID") { }

        public CERepositoryResourceStudys GetByForeignKey(int AuthUserID, int Resource_ID, int Study_ID, string FilterID, enColRepositoryResourceStudy SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // InUserFilter's subquery matches t."StudyID", which this table supplies; it receives
            // AuthUserID and FilterID as a two-element string array.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StudyID", Study_ID), CDAStudy.InUserFilter(AuthUserID, FilterID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceStudy GetByPrimaryKey(int AuthUserID, int Study_ID)
        {
            return ByKey(Study_ID);
        }

        public CERepositoryResourceStudys GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Study_ID, string FilterID, string Keyword, int PageSize, int PageNum, enColRepositoryResourceStudy SortColumn, bool SortAscending)
        {
            // The search uses the same filters as the list, in the same order, with the keyword
            // filter appended last.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("StudyID", Study_ID), CDAStudy.InUserFilter(AuthUserID, FilterID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
