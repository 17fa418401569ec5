/*
 * Reads platform rows keyed by PlatformID and lists them through two subquery filters. One links a
 * platform to a classification and the other links it to an editor group. Both list methods send
 * these two filters in the same order, and the search appends a keyword term.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAPlatform : CDABase<CEPlatform, CEPlatforms>
    {
        public CDAPlatform() : base("PlatformID", "PlatformID") { }

        /// <summary>The platforms linked to the classification.</summary>
        private static CFilter ByClassification(int FilterClassificationID)
        {
            // Keeps a platform when at least one ClassificationPlatform row pairs its PlatformID
            // with the given ClassificationID. Duplicate link rows do not repeat the platform,
            // because EXISTS only tests for a match.
            return Join("EXISTS (SELECT 1 FROM \"ClassificationPlatform\" o WHERE o.\"PlatformID\" = t.\"PlatformID\" AND o.\"ClassificationID\" = @p)", FilterClassificationID);
        }

        /// <summary>The platform of the editor group's classification platform.</summary>
        private static CFilter ByEditorGroup(int FilterEditorGroupID)
        {
            // Goes from the editor group to its ClassificationPlatform row through
            // g.ClassificationPlatformID = o.ID, then compares that row's PlatformID with the
            // outer platform t.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroup\" g JOIN \"ClassificationPlatform\" o ON o.\"ID\" = g.\"ClassificationPlatformID\" WHERE o.\"PlatformID\" = t.\"PlatformID\" AND g.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        public CEPlatforms GetByForeignKey(int AuthUserID, int FilterClassificationID, int FilterEditorGroupID, enColPlatform SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { ByClassification(FilterClassificationID), ByEditorGroup(FilterEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEPlatform GetByPrimaryKey(int AuthUserID, int Platform_ID)
        {
            return ByKey(Platform_ID);
        }

        public CEPlatforms GetSearchByForeignKey(int AuthUserID, int FilterClassificationID, int FilterEditorGroupID, string Keyword, int PageSize, int PageNum, enColPlatform SortColumn, bool SortAscending)
        {
            return Query(new[] { ByClassification(FilterClassificationID), ByEditorGroup(FilterEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
