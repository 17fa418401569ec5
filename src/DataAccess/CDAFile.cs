/*
 * Reads file records narrowed by the external flag, MD5 text, MD5 presence and owner. Bridge wraps
 * the owner subquery chosen by bridge type in EXISTS. Each list method passes its Query result
 * through CriteriaLinks, which, for editor criteria owners, copies link IDs onto the matching
 * files.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAFile : CDABase<CEFile, CEFiles>
    {
        public CDAFile() : base("FileID", "FileID") { }

        /// <summary>The owners of files, by bridge type: 1 editor criteria, 2 statement, 3 editor resource, 4 editor resource category, 5 repository resource.</summary>
        private static readonly string[] Owners =
        {
            null,
            "SELECT 1 FROM \"EditorCriteriaFile\" o WHERE o.\"FileID\" = t.\"FileID\" AND (@p = 0 OR o.\"EditorCriteriaID\" = @p)",
            "SELECT 1 FROM \"ReferenceFile\" o WHERE o.\"FileID\" = t.\"FileID\" AND (@p = 0 OR o.\"StatementID\" = @p)",
            "SELECT 1 FROM \"EditorResource\" o WHERE t.\"FileID\" IN (o.\"FileID\", o.\"ThumbnailFileID\") AND (@p = 0 OR o.\"ResourceID\" = @p)",
            "SELECT 1 FROM \"EditorResourceCategoryFile\" c JOIN \"EditorResource\" o ON o.\"ResourceID\" = c.\"ResourceID\" WHERE t.\"FileID\" IN (o.\"FileID\", o.\"ThumbnailFileID\") AND (@p = 0 OR c.\"CategoryID\" = @p)",
            "SELECT 1 FROM \"RepositoryResource\" o WHERE o.\"FileID\" = t.\"FileID\" AND (@p = 0 OR o.\"ResourceID\" = @p)"
        };

        /// <summary>The files attached to one owner (FilterBridgeFileItemID) of the bridge type, or to any owner of it when the owner is 0.</summary>
        private static CFilter Bridge(int FilterBridgeFileItemID, int FilterBridgeTypeID)
        {
            // Owners holds null at index 0, so only types 1 to 5 are known, and 0, negatives and 6
            // or more are not. A new type needs its subquery appended at the index equal to its
            // number.
            bool known = FilterBridgeTypeID > 0 && FilterBridgeTypeID < Owners.Length;
            // Each subquery checks @p = 0 first: type 3 with owner 0 matches any file that an
            // editor resource uses as file or thumbnail, while owner 12 matches only resource
            // 12's. An unknown type gets a FALSE predicate that no row meets. The last argument is
            // false only when both inputs are 0.
            return Where(known ? "EXISTS (" + Owners[FilterBridgeTypeID] + ")" : "FALSE AND @p = 0", FilterBridgeFileItemID, FilterBridgeTypeID != 0 || FilterBridgeFileItemID != 0);
        }

        /// <summary>Files of editor criteria (bridge type 1) carry the criteria link they were found through.</summary>
        private static CEFiles CriteriaLinks(CEFiles files, int FilterBridgeFileItemID, int FilterBridgeTypeID)
        {
            // Only bridge type 1 has criteria links to copy, and an empty result skips the extra
            // query.
            if (FilterBridgeTypeID != 1 || files.Count == 0) return files;
            CEEditorCriteriaFiles links = new CDAEditorCriteriaFile().GetByForeignKey(0, FilterBridgeFileItemID, 0, enColEditorCriteriaFile.DefaultSortColumn, true, 0, 0);
            foreach (CEFile file in files)
            {
                // If several links share a FileID, the first in the links collection is used;
                // files without a link keep their values.
                CEEditorCriteriaFile link = links.FirstOrDefault(l => l.FileID == file.FileID);
                if (link == null) continue;
                file.EditorCriteriaFileID = link.EditorCriteriaFileID;
                file.EditorCriteriaID = link.EditorCriteriaID;
            }
            // Files are changed in place, so this returns the collection passed in.
            return files;
        }

        public CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch)
        {
            // IsExternalLinkSearch 1 keeps files with an ExternalMD5, any other value but -1 keeps
            // those without one, and -1 sets the last argument to false.
            return CriteriaLinks(Query(new[] { Flag("IsExternal", IsExternal), Bridge(FilterBridgeFileItemID, FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Where("(\"ExternalMD5\" IS NOT NULL) = (@p = 1)", IsExternalLinkSearch, IsExternalLinkSearch != -1) }, null, true, 0, 0), FilterBridgeFileItemID, FilterBridgeTypeID);
        }

        public CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch, enColFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return CriteriaLinks(Query(new[] { Flag("IsExternal", IsExternal), Bridge(FilterBridgeFileItemID, FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Where("(\"ExternalMD5\" IS NOT NULL) = (@p = 1)", IsExternalLinkSearch, IsExternalLinkSearch != -1) }, SortColumn, SortAscending, PageSize, PageNum), FilterBridgeFileItemID, FilterBridgeTypeID);
        }

        public CEFile GetByPrimaryKey(int AuthUserID, int File_ID)
        {
            return ByKey(File_ID);
        }

        public CEFiles GetSearchByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch, string Keyword, int PageSize, int PageNum, enColFile SortColumn, bool SortAscending)
        {
            return CriteriaLinks(Query(new[] { Flag("IsExternal", IsExternal), Bridge(FilterBridgeFileItemID, FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Where("(\"ExternalMD5\" IS NOT NULL) = (@p = 1)", IsExternalLinkSearch, IsExternalLinkSearch != -1), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum), FilterBridgeFileItemID, FilterBridgeTypeID);
        }
    }
}
