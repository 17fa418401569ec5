/*
 * Reads components, filtered by an optional link editor foreign type and, in the search form, by a
 * keyword. Both list methods pass their filter array with sort and paging to the inherited Query,
 * and GetByPrimaryKey passes the id to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAComponent : CDABase<CEComponent, CEComponents>
    {
        public CDAComponent() : base("ComponentID", "ComponentID") { }

        public CEComponents GetByForeignKey(int AuthUserID, int? LinkEditorForeignType_ID, enColComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("LinkEditorForeignTypeID", LinkEditorForeignType_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEComponent GetByPrimaryKey(int AuthUserID, int Component_ID)
        {
            return ByKey(Component_ID);
        }

        public CEComponents GetSearchByForeignKey(int AuthUserID, int? LinkEditorForeignType_ID, string Keyword, int PageSize, int PageNum, enColComponent SortColumn, bool SortAscending)
        {
            // The parameter order differs from GetByForeignKey: PageSize and PageNum precede the
            // sort arguments.
            return Query(new[] { Key("LinkEditorForeignTypeID", LinkEditorForeignType_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
