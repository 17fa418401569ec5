/*
 * Reads rows that link an activity to an event, keyed by both ids. Each row gets the linked
 * activity's name and event's name from correlated subqueries registered in the constructor.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAActivityEvent : CDABase<CEActivityEvent, CEActivityEvents>
    {
        public CDAActivityEvent() : base(null, "ActivityID", "EventID")
        {
            // The subquery refers to the row's own table as t, so the base query has to use that
            // alias; with no matching activity the scalar subquery gives null.
            Linked["ActivityName"] = "SELECT a.\"Name\" FROM \"Activity\" a WHERE a.\"ActivityID\" = t.\"ActivityID\"";
            Linked["EventName"] = "SELECT e.\"Name\" FROM \"Event\" e WHERE e.\"EventID\" = t.\"EventID\"";
        }

        public CEActivityEvents GetByForeignKey(int AuthUserID, int Activity_ID, int Event_ID, enColActivityEvent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ActivityID", Activity_ID), Key("EventID", Event_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEActivityEvent GetByPrimaryKey(int AuthUserID, int Activity_ID, int Event_ID)
        {
            // The two ids go in the order of the key columns given to the base constructor,
            // ActivityID then EventID.
            return ByKey(Activity_ID, Event_ID);
        }

        public CEActivityEvents GetSearchByForeignKey(int AuthUserID, int Activity_ID, int Event_ID, string Keyword, int PageSize, int PageNum, enColActivityEvent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ActivityID", Activity_ID), Key("EventID", Event_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
