/*
 * Reads module rows keyed by ModuleID, either one row by key or a sorted, paged list for one
 * module type with an optional keyword term. The query methods live on CDAModuleBase in the
 * Generated namespace. CDAModule in the outer namespace derives from it without adding members, so
 * callers of either class get the same methods.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAModuleBase : CDABase<CEModule, CEModules>
    {
        public CDAModuleBase() : base("ModuleID", "ModuleID") { }

        public CEModules GetByForeignKey(int AuthUserID, int ModuleType_ID, enColModule SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ModuleTypeID", ModuleType_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModule GetByPrimaryKey(int AuthUserID, int Module_ID)
        {
            return ByKey(Module_ID);
        }

        public CEModules GetSearchByForeignKey(int AuthUserID, int ModuleType_ID, string Keyword, int PageSize, int PageNum, enColModule SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ModuleTypeID", ModuleType_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    public class CDAModule : Generated.CDAModuleBase { }
}
