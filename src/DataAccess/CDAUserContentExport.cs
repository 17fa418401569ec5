/*
 * Reads UserContentExport rows, keyed by six reference columns. It can filter on each key, on
 * whether those references resolve, and on the editor group of the linked content. The public
 * methods gather these CDABase filters into one list, which Query joins with AND, so every active
 * filter must hold.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserContentExport : CDABase<CEUserContentExport, CEUserContentExports>
    {
        /// <summary>
        /// There is no identity column, so Save always upserts on all six columns together, and
        /// ByKey needs all six values.
        /// </summary>
        public CDAUserContentExport() : base(null, "ClassificationPlatformID", "UserID", "EditorGroupID", "ContentID", "ValueMessageID", "StatementID") { }

        /// <summary>Each foreign key of the row (0 = none) and the table and key column it refers to.</summary>
        private static readonly string[][] References =
        {
            new[] { "ClassificationPlatformID", "ClassificationPlatform", "ID" },
            new[] { "UserID", "User", "UserID" },
            new[] { "EditorGroupID", "EditorGroup", "EditorGroupID" },
            new[] { "ContentID", "Content", "ContentID" },
            new[] { "ValueMessageID", "ValueMessage", "ValueMessageID" },
            new[] { "StatementID", "Statement", "StatementID" }
        };

        /// <summary>Whether every foreign key of the row refers to an existing row: 1 only valid rows, 0 only rows with a broken reference, -1 no filter.</summary>
        private static CFilter ValidForeignKeys(int IsValidateForeignKey)
        {
            // For the UserID entry, the piece reads (t."UserID" = 0 OR EXISTS (SELECT 1 FROM
            // "User" o WHERE o."UserID" = t."UserID")). The pieces are joined with AND, so a
            // single broken reference makes the whole expression false.
            string valid = string.Join(" AND ", Array.ConvertAll(References, r => "(t.\"" + r[0] + "\" = 0 OR EXISTS (SELECT 1 FROM \"" + r[1] + "\" o WHERE o.\"" + r[2] + "\" = t.\"" + r[0] + "\"))"));
            // The combined boolean is compared with @p. A value of 1 binds true; any other active
            // value, such as 0 or 2, binds false and so keeps only rows with a broken reference.
            return Where("(" + valid + ") = @p", IsValidateForeignKey == 1, IsValidateForeignKey != -1);
        }

        /// <summary>The rows whose content belongs to the editor group.</summary>
        private static CFilter ByContextParentEditorGroup(int ContextParentEditorGroupID)
        {
            // This goes through the Content row, so it tests the content's EditorGroupID rather
            // than the row's own EditorGroupID column, which a Key filter handles separately.
            return Join("EXISTS (SELECT 1 FROM \"Content\" c WHERE c.\"ContentID\" = t.\"ContentID\" AND c.\"EditorGroupID\" = @p)", ContextParentEditorGroupID);
        }

        public CEUserContentExports GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroupID, int ContentID, int ValueMessageID, int StatementID, int IsValidateForeignKey, int ContextParentEditorGroupID, enColUserContentExport SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Every filter drops out on its no-filter value. All IDs at 0, IsValidateForeignKey at
            // -1 and ContextParentEditorGroupID at 0 return every row, sorted and paged.
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("UserID", User_ID), Key("EditorGroupID", EditorGroupID), Key("ContentID", ContentID), Key("ValueMessageID", ValueMessageID), Key("StatementID", StatementID), ValidForeignKeys(IsValidateForeignKey), ByContextParentEditorGroup(ContextParentEditorGroupID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserContentExport GetByPrimaryKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroup_ID, int Content_ID, int ValueMessage_ID, int Statement_ID)
        {
            return ByKey(ClassificationPlatform_ID, User_ID, EditorGroup_ID, Content_ID, ValueMessage_ID, Statement_ID);
        }

        public CEUserContentExports GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int User_ID, int EditorGroupID, int ContentID, int ValueMessageID, int StatementID, int IsValidateForeignKey, int ContextParentEditorGroupID, string Keyword, int PageSize, int PageNum, enColUserContentExport SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("UserID", User_ID), Key("EditorGroupID", EditorGroupID), Key("ContentID", ContentID), Key("ValueMessageID", ValueMessageID), Key("StatementID", StatementID), ValidForeignKeys(IsValidateForeignKey), ByContextParentEditorGroup(ContextParentEditorGroupID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
