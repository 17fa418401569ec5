/*
 * Reads model entity types, either one by ModelEntityTypeID through ByKey, or as a list that is
 * unfiltered unless a keyword is given.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelEntityType : CDABase<CEModelEntityType, CEModelEntityTypes>
    {
        public CDAModelEntityType() : base("ModelEntityTypeID", "ModelEntityTypeID") { }

        public CEModelEntityTypes GetByForeignKey(int AuthUserID, enColModelEntityType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // No filters are built, so Query receives an empty array.
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelEntityType GetByPrimaryKey(int AuthUserID, int ModelEntityType_ID)
        {
            return ByKey(ModelEntityType_ID);
        }

        /// <summary>
        /// Paging precedes sorting in this signature, the opposite of GetByForeignKey, and both are
        /// reordered for Query.
        /// </summary>
        public CEModelEntityTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColModelEntityType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
