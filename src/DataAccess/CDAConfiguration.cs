/*
 * Reads configuration rows, which take no foreign-key filters. The list methods pass an empty
 * filter array to the inherited Query, and the search method passes only a keyword filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAConfiguration : CDABase<CEConfiguration, CEConfigurations>
    {
        public CDAConfiguration() : base("ConfigurationID", "ConfigurationID") { }

        /// <summary>
        /// Overload without sort or paging arguments: it passes null as the sort column, true for
        /// ascending, and zero for both page size and page number.
        /// </summary>
        public CEConfigurations GetByForeignKey(int AuthUserID)
        {
            return Query(new CFilter[0], null, true, 0, 0);
        }

        public CEConfigurations GetByForeignKey(int AuthUserID, enColConfiguration SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEConfiguration GetByPrimaryKey(int AuthUserID, int Configuration_ID)
        {
            return ByKey(Configuration_ID);
        }

        public CEConfigurations GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColConfiguration SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
