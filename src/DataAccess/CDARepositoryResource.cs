/*
 * Reads repository resource rows keyed by ResourceID and builds filters that other readers use.
 * Filters builds the list for both list methods, from the resource's own columns and its File row.
 * OfResource ties any row that carries a ResourceID to its resource, and
 * CDARepositoryResourceActivity concatenates those conditions into its own lists. IsOwner answers
 * an ownership check with one small query.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDARepositoryResource : CDABase<CERepositoryResource, CERepositoryResources>
    {
        public CDARepositoryResource() : base("ResourceID", "ResourceID") { }

        /// <summary>The resource's file has an MD5 containing SearchExternalMD5; IsExternalLinkSearch 1/0: its file carries an external MD5 or not (as for files); ExcludeResourceID: all but that resource.</summary>
        private static CFilter[] Filters(int? DocumentType_ID, int? File_ID, int? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName)
        {
            // The prefix opens an EXISTS on the resource's File row and ends with AND, so each use
            // must add its condition and the closing parenthesis.
            const string file = "EXISTS (SELECT 1 FROM \"File\" f WHERE f.\"FileID\" = t.\"FileID\" AND ";
            // The external-link test compares the EXISTS result with @p = 1. Value 1 keeps
            // resources whose file has a non-null ExternalMD5, and 0 keeps those whose file has
            // none or that have no File row. Any value except 1 and -1 acts like 0, and -1
            // switches the test off. ExcludeResourceID 0 switches off the exclusion, and an
            // ExternalMD5 search for 'ab' matches any value containing 'ab' through ILIKE.
            return new[]
            {
                Key("DocumentTypeID", DocumentType_ID), Key("FileID", File_ID), Key("UserID", User_ID),
                Join(file + "f.\"ExternalMD5\" ILIKE '%' || @p || '%')", SearchExternalMD5),
                Where(file + "f.\"ExternalMD5\" IS NOT NULL) = (@p = 1)", IsExternalLinkSearch, IsExternalLinkSearch != -1),
                Where("t.\"ResourceID\" <> @p", ExcludeResourceID, ExcludeResourceID != 0),
                Like("FileName", SearchFileName)
            };
        }

        /// <summary>Conditions of a link row (t."ResourceID") on its resource: the document type, a file name containing Search, and CanAdmin 1/0: the caller owns the resource or not.</summary>
        public static CFilter[] OfResource(int AuthUserID, int DocumentType_ID, string Search, int CanAdmin)
        {
            // CanAdmin 1 tests that the resource belongs to AuthUserID, and -1 switches the test
            // off. Any other value, 0 included, prefixes NOT, which keeps rows whose resource the
            // caller does not own or that have no resource row.
            const string resource = "EXISTS (SELECT 1 FROM \"RepositoryResource\" r WHERE r.\"ResourceID\" = t.\"ResourceID\" AND ";
            return new[]
            {
                Join(resource + "r.\"DocumentTypeID\" = @p)", DocumentType_ID),
                Join(resource + "r.\"FileName\" ILIKE '%' || @p || '%')", Search),
                Where((CanAdmin == 1 ? "" : "NOT ") + resource + "r.\"UserID\" = @p)", AuthUserID, CanAdmin != -1)
            };
        }

        public CERepositoryResources GetByForeignKey(int AuthUserID, int? DocumentType_ID, int? File_ID, int? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, enColRepositoryResource SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(Filters(DocumentType_ID, File_ID, User_ID, SearchExternalMD5, IsExternalLinkSearch, ExcludeResourceID, SearchFileName), SortColumn, SortAscending, PageSize, PageNum);
        }

        public CERepositoryResource GetByPrimaryKey(int AuthUserID, int Resource_ID)
        {
            return ByKey(Resource_ID);
        }

        public CERepositoryResources GetSearchByForeignKey(int AuthUserID, int? DocumentType_ID, int? File_ID, int? User_ID, string SearchExternalMD5, int IsExternalLinkSearch, int ExcludeResourceID, string SearchFileName, string Keyword, int PageSize, int PageNum, enColRepositoryResource SortColumn, bool SortAscending)
        {
            CFilter[] filters = Filters(DocumentType_ID, File_ID, User_ID, SearchExternalMD5, IsExternalLinkSearch, ExcludeResourceID, SearchFileName);
            return Query(filters.Append(Kw(Keyword)), SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>Whether the resource is the caller's: its UserID is AuthUserID.</summary>
        public bool IsOwner(int AuthUserID, int ResourceID)
        {
            // Both conditions are passed true and page 1 of size 1 is requested, so Count > 0
            // needs a row with this ResourceID whose UserID equals AuthUserID; a missing resource
            // gives false.
            return Query(new[] { Where("t.\"ResourceID\" = @p", ResourceID, true), Where("t.\"UserID\" = @p", AuthUserID, true) }, null, true, 1, 1).Count > 0;
        }
    }
}
