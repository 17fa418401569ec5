/*
 * Reads repository field rows keyed by FieldID, either one by key or a sorted, paged list of the
 * fields of one editor data type. The search variant adds a keyword term after that filter.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryField : CDABase<CERepositoryField, CERepositoryFields>
    {
        public CDARepositoryField() : base("FieldID", "FieldID") { }

        public CERepositoryFields GetByForeignKey(int AuthUserID, int EditorDataType_ID, enColRepositoryField SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("EditorDataTypeID", EditorDataType_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryField GetByPrimaryKey(int AuthUserID, int Field_ID)
        {
            return ByKey(Field_ID);
        }

        /// <summary>
        /// Paging comes before sort in this signature, unlike in GetByForeignKey.
        /// </summary>
        public CERepositoryFields GetSearchByForeignKey(int AuthUserID, int EditorDataType_ID, string Keyword, int PageSize, int PageNum, enColRepositoryField SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("EditorDataTypeID", EditorDataType_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
