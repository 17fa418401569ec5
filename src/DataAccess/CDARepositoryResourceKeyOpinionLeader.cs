using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceKeyOpinionLeader : CDABase<CERepositoryResourceKeyOpinionLeader, CERepositoryResourceKeyOpinionLeaders>
    {
        public CDARepositoryResourceKeyOpinionLeader() : base(null, "ResourceID", "KeyOpinionLeaderID") { }

        /// <summary>CanAdmin 1: the links to resources the caller owns and so may administer; 0: to the others; -1: no filter.</summary>
        private static CFilter Administered(int AuthUserID, int CanAdmin)
        {
            return Where((CanAdmin == 0 ? "NOT " : "") + "EXISTS (SELECT 1 FROM \"RepositoryResource\" r WHERE r.\"ResourceID\" = t.\"ResourceID\" AND r.\"UserID\" = @p)", AuthUserID, CanAdmin != -1);
        }

        public CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourceKeyOpinionLeaders GetByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("DocumentTypeID", DocumentType_ID), Kw(Search), Administered(AuthUserID, CanAdmin) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceKeyOpinionLeader GetByPrimaryKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID)
        {
            return ByKey(Resource_ID, KeyOpinionLeader_ID);
        }

        public CERepositoryResourceKeyOpinionLeaders GetSearchByForeignKey(int AuthUserID, int Resource_ID, int KeyOpinionLeader_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceKeyOpinionLeader SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("KeyOpinionLeaderID", KeyOpinionLeader_ID), Key("DocumentTypeID", DocumentType_ID), Kw(Search), Administered(AuthUserID, CanAdmin), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
