/*
 * Reads editor foreign types with no foreign-key filters. Two GetByForeignKey overloads pass an
 * empty filter array to the inherited Query, one with the caller's sort and paging and one without
 * them. The search method passes only a keyword filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorForeignType : CDABase<CEEditorForeignType, CEEditorForeignTypes>
    {
        public CDAEditorForeignType() : base("EditorForeignTypeID", "EditorForeignTypeID") { }

        /// <summary>
        /// With no sort or paging arguments, it passes null, true and zero page values to Query.
        /// </summary>
        public CEEditorForeignTypes GetByForeignKey(int AuthUserID)
        {
            return Query(new CFilter[0], null, true, 0, 0);
        }

        public CEEditorForeignTypes GetByForeignKey(int AuthUserID, enColEditorForeignType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorForeignType GetByPrimaryKey(int AuthUserID, int EditorForeignType_ID)
        {
            return ByKey(EditorForeignType_ID);
        }

        public CEEditorForeignTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColEditorForeignType SortColumn, bool SortAscending)
        {
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
