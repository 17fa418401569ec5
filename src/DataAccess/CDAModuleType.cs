/*
 * Reads module type rows keyed by ModuleTypeID, either one row by key or a sorted, paged list of
 * every type, with the search variant adding a keyword term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModuleType : CDABase<CEModuleType, CEModuleTypes>
    {
        public CDAModuleType() : base("ModuleTypeID", "ModuleTypeID") { }

        public CEModuleTypes GetByForeignKey(int AuthUserID, enColModuleType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The filter array is empty, so only the sort and paging arguments shape this list.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModuleType GetByPrimaryKey(int AuthUserID, int ModuleType_ID)
        {
            return ByKey(ModuleType_ID);
        }

        public CEModuleTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModuleType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
