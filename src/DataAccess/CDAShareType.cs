/*
 * Reads share types. The reader is defined in the Generated namespace and exposed through an empty
 * subclass in the DataAccess namespace. Its list has no filters, and its search filters only on
 * the keyword.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAShareTypeBase : CDABase<CEShareType, CEShareTypes>
    {
        public CDAShareTypeBase() : base("ShareTypeID", "ShareTypeID") { }

        public CEShareTypes GetByForeignKey(int AuthUserID, enColShareType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // C# cannot infer the element type of an empty new[] { }, so an explicitly typed empty
            // CFilter array is passed, leaving only sort and paging.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// The ID is a short here, unlike the int IDs in the other readers, and it is passed to
        /// ByKey as it is.
        /// </summary>
        public CEShareType GetByPrimaryKey(int AuthUserID, short Share_Type_ID)
        {
            return ByKey(Share_Type_ID);
        }

        public CEShareTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColShareType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    /// <summary>
    /// Adds nothing to the generated base, so callers in this namespace use CDAShareType with the
    /// same members.
    /// </summary>
    public class CDAShareType : Generated.CDAShareTypeBase { }
}
