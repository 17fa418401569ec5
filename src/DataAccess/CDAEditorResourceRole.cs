using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorResourceRole : CDABase<CEEditorResourceRole, CEEditorResourceRoles>
    {
        public CDAEditorResourceRole() : base(null, "ResourceID", "RoleID") { }

        public CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), Custom("FilterCategoryID", FilterCategoryID) }, null, true, 0, 0);
        }

        public CEEditorResourceRoles GetByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, enColEditorResourceRole SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), Custom("FilterCategoryID", FilterCategoryID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorResourceRole GetByPrimaryKey(int AuthUserID, int Resource_ID, int Role_ID)
        {
            return ByKey(Resource_ID, Role_ID);
        }

        public CEEditorResourceRoles GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Role_ID, int FilterCategoryID, string Keyword, int PageSize, int PageNum, enColEditorResourceRole SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("RoleID", Role_ID), Custom("FilterCategoryID", FilterCategoryID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
