using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceActivity : CDABase<CERepositoryResourceActivity, CERepositoryResourceActivitys>
    {
        public CDARepositoryResourceActivity() : base("RepositoryResourceActivityID", "ResourceID", "ActivityID") { }

        /// <summary>CanAdmin 1: the links to resources the caller owns and so may administer; 0: to the others; -1: no filter.</summary>
        private static CFilter Administered(int AuthUserID, int CanAdmin)
        {
            return Where((CanAdmin == 0 ? "NOT " : "") + "EXISTS (SELECT 1 FROM \"RepositoryResource\" r WHERE r.\"ResourceID\" = t.\"ResourceID\" AND r.\"UserID\" = @p)", AuthUserID, CanAdmin != -1);
        }

        public CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("ActivityID", Activity_ID), Key("DocumentTypeID", DocumentType_ID), Kw(Search), Administered(AuthUserID, CanAdmin) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceActivity GetByPrimaryKey(int AuthUserID, int Resource_ID, int Activity_ID)
        {
            return ByKey(Resource_ID, Activity_ID);
        }

        public CERepositoryResourceActivitys GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceActivity SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("ActivityID", Activity_ID), Key("DocumentTypeID", DocumentType_ID), Kw(Search), Administered(AuthUserID, CanAdmin), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
