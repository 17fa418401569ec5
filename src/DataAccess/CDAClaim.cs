/*
 * Reads Claim rows by key, or as sorted pages filtered by claim type, badge, value message,
 * statement, restricted-access flag and editor-group permission. The search variant also matches a
 * keyword. FilterEditorGroup is the only filter that looks outside the Claim table.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAClaim : CDABase<CEClaim, CEClaims>
    {
        public CDAClaim() : base("ClaimID", "ClaimID") { }

        /// <summary>The claims on which the editor group holds a permission.</summary>
        private static CFilter FilterEditorGroup(int FilterEditorGroupID)
        {
            // The foreign type is written into the SQL text as the enum's integer, so only
            // permission rows of the Claim type match. The group id is bound to @p, and the row's
            // table must be aliased t.
            return Join("EXISTS (SELECT 1 FROM \"EditorGroupForeignPermission\" o WHERE o.\"EditorForeignTypeID\" = " + (int)enCEEditorForeignType.Claim + " AND o.\"EntityID\" = t.\"ClaimID\" AND o.\"EditorGroupID\" = @p)", FilterEditorGroupID);
        }

        public CEClaims GetByForeignKey(int AuthUserID, int ClaimType_ID, int Badge_ID, int? ValueMessage_ID, int? Statement_ID, int FilterEditorGroupID, int IsRestrictedAccess, enColClaim SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // ValueMessage_ID and Statement_ID are nullable while ClaimType_ID and Badge_ID are
            // not, yet all four go through the same Key helper.
            return Query(new[] { Key("ClaimTypeID", ClaimType_ID), Key("BadgeID", Badge_ID), Key("ValueMessageID", ValueMessage_ID), Key("StatementID", Statement_ID), FilterEditorGroup(FilterEditorGroupID), Flag("IsRestrictedAccess", IsRestrictedAccess) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClaim GetByPrimaryKey(int AuthUserID, int Claim_ID)
        {
            return ByKey(Claim_ID);
        }

        public CEClaims GetSearchByForeignKey(int AuthUserID, int ClaimType_ID, int Badge_ID, int? ValueMessage_ID, int? Statement_ID, int FilterEditorGroupID, int IsRestrictedAccess, string Keyword, int PageSize, int PageNum, enColClaim SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClaimTypeID", ClaimType_ID), Key("BadgeID", Badge_ID), Key("ValueMessageID", ValueMessage_ID), Key("StatementID", Statement_ID), FilterEditorGroup(FilterEditorGroupID), Flag("IsRestrictedAccess", IsRestrictedAccess), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
