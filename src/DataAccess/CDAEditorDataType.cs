/*
 * Reads editor data types, which have no foreign keys to filter on. The list method hands an empty
 * filter array to the inherited Query, the search method hands over just a keyword filter, and
 * GetByPrimaryKey fetches one row through ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorDataType : CDABase<CEEditorDataType, CEEditorDataTypes>
    {
        public CDAEditorDataType() : base("EditorDataTypeID", "EditorDataTypeID") { }

        public CEEditorDataTypes GetByForeignKey(int AuthUserID, enColEditorDataType SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new CFilter[0], SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorDataType GetByPrimaryKey(int AuthUserID, int EditorDataType_ID)
        {
            return ByKey(EditorDataType_ID);
        }

        public CEEditorDataTypes GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColEditorDataType SortColumn, bool SortAscending)
        {
            // Paging arguments come before sorting arguments here, the reverse of GetByForeignKey.
            return Query(new[] { Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
