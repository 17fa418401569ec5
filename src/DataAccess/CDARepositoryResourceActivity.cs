/*
 * Reads the rows that link repository resources to activities, looked up by ResourceID and
 * ActivityID with RepositoryResourceActivityID as the first base argument. The list methods
 * combine their own resource and activity filters with the conditions from
 * CDARepositoryResource.OfResource. That lets document type, file name search and the caller's
 * ownership of the resource narrow the links.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResourceActivity : CDABase<CERepositoryResourceActivity, CERepositoryResourceActivitys>
    {
        public CDARepositoryResourceActivity() : base("RepositoryResourceActivityID", "ResourceID", "ActivityID") { }

        public CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID)
        {
            return Query(new[] { Key("ResourceID", Resource_ID) }, null, true, 0, 0);
        }

        public CERepositoryResourceActivitys GetByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, enColRepositoryResourceActivity SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Concat from System.Linq joins the two arrays into one sequence, so Query receives
            // the local filters first and the three OfResource conditions after them.
            return Query(new[] { Key("ResourceID", Resource_ID), Key("ActivityID", Activity_ID) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResourceActivity GetByPrimaryKey(int AuthUserID, int Resource_ID, int Activity_ID)
        {
            return ByKey(Resource_ID, Activity_ID);
        }

        public CERepositoryResourceActivitys GetSearchByForeignKey(int AuthUserID, int Resource_ID, int Activity_ID, int DocumentType_ID, string Search, int CanAdmin, string Keyword, int PageSize, int PageNum, enColRepositoryResourceActivity SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ResourceID", Resource_ID), Key("ActivityID", Activity_ID), Kw(Keyword) }.Concat(CDARepositoryResource.OfResource(AuthUserID, DocumentType_ID, Search, CanAdmin)), SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
