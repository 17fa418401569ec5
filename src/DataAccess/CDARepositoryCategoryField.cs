/*
 * Reads repository category field rows keyed by CategoryID and FieldID with null as the first base
 * argument. The list methods filter on category, field and two int flags, IsVisbleUserField and
 * IsDefaultUserField, and the search adds a keyword term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryCategoryField : CDABase<CERepositoryCategoryField, CERepositoryCategoryFields>
    {
        public CDARepositoryCategoryField() : base(null, "CategoryID", "FieldID") { }

        public CERepositoryCategoryFields GetByForeignKey(int AuthUserID, int Category_ID, int Field_ID, int IsVisbleUserField, int IsDefaultUserField, enColRepositoryCategoryField SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // The search method rebuilds these same four filters in the same order before its
            // keyword term, so a change here belongs there too.
            return Query(new[] { Key("CategoryID", Category_ID), Key("FieldID", Field_ID), Flag("IsVisbleUserField", IsVisbleUserField), Flag("IsDefaultUserField", IsDefaultUserField) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryCategoryField GetByPrimaryKey(int AuthUserID, int Category_ID, int Field_ID)
        {
            return ByKey(Category_ID, Field_ID);
        }

        public CERepositoryCategoryFields GetSearchByForeignKey(int AuthUserID, int Category_ID, int Field_ID, int IsVisbleUserField, int IsDefaultUserField, string Keyword, int PageSize, int PageNum, enColRepositoryCategoryField SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("CategoryID", Category_ID), Key("FieldID", Field_ID), Flag("IsVisbleUserField", IsVisbleUserField), Flag("IsDefaultUserField", IsDefaultUserField), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
