/*
 * Thin service layer where each method creates a new CDAApplicationBase and returns the result of
 * its same-named method, or just calls it, with the arguments passed through unchanged. The class
 * holds no fields, so no state carries between calls and no call order is required. Paging,
 * filtering, caching and permission logic all happen in the data-access call. The view, key,
 * permission and user-summary methods are virtual, so a subclass can step in before the
 * data-access layer is reached.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable]
    public class CSApplicationBase
    {
        public bool HasColumnSQL(int AuthUserID, string SelectClause, string FromStatement)
        {
            // The select clause and from statement reach the data-access call exactly as given;
            // this method neither inspects nor changes them.
            return new CDAApplicationBase().HasColumnSQL(AuthUserID, SelectClause, FromStatement);
        }

        public void ClearCache()
        {
            // Any cache that gets cleared is held outside this class, since the class has no
            // fields.
            new CDAApplicationBase().ClearCache();
        }

        /// <summary>Get the entities for the summary view.
        /// </summary>
        public virtual CEntitySummaryBases KOL_SummaryView(
            int AuthUserID,
            string ViewType,
            int FilterID,
            string FilterType,
            string Search,
            int CanAdmin,
            bool SortAscending,
            int PageSize,
            int PageNum
        ) {
            return new CDAApplicationBase().KOL_SummaryView(AuthUserID, ViewType, FilterID, FilterType, Search, CanAdmin, SortAscending, PageSize, PageNum);
        }

        /// <summary>Get the entities for the calendar view.
        /// </summary>
        public virtual CEntityCalendarSummaryBases KOL_CalendarView(
            int AuthUserID,
            string ViewType,
            int FilterID,
            string FilterType,
            string Search,
            int FilterYear
        )
        {
            return new CDAApplicationBase().KOL_CalendarView(AuthUserID, ViewType, FilterID, FilterType, Search, FilterYear);
        }

        /// <summary>Generates a key for the modifications of the online model users.
        /// </summary>
        /// <returns>The key as a string.</returns>
        public virtual string OnlineModelUserModificationKey(int AuthUserID)
        {
            return new CDAApplicationBase().OnlineModelUserModificationKey(AuthUserID);
        }

        /// <summary>Get Authorizations for an online model User.
        /// </summary>
        public virtual CPlatformComponentUserRoleBases EffectiveUserPermissions(
            int AuthUserID,
            int? UserID = null
        ) {
            // UserID defaults to null and is passed on as null when omitted; how null is read is
            // decided by the data-access method.
            return new CDAApplicationBase().EffectiveUserPermissions(AuthUserID, UserID);
        }

        /// <summary>Return the UserBase details.
        /// </summary>
        public virtual CUserBaseDetails UserBaseSummary(
            int AuthUserID,
            string Search = null,
            int SortColumn = 0,
            bool SortAscending = true,
            int PageSize = 0,
            int PageNum = 0,
            enCFilterUserBaseDetailsType FilterType = enCFilterUserBaseDetailsType.None,
            int? EntityID = null
        ) {
            // When a caller passes only AuthUserID, the defaults (no search, column 0, ascending,
            // page size and number 0, filter None, no entity) are passed on as literal values.
            return new CDAApplicationBase().UserBaseSummary(AuthUserID, Search, SortColumn, SortAscending, PageSize, PageNum, FilterType, EntityID);
        }
    }
}
