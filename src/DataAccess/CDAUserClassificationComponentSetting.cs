/*
 * Reads rows of the UserClassificationComponentSetting table, keyed by UserID, ClassificationID,
 * ComponentID and Name. The methods build CDABase filters from their arguments and run them
 * through Query, or pass the four key values to ByKey.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAUserClassificationComponentSetting : CDABase<CEUserClassificationComponentSetting, CEUserClassificationComponentSettings>
    {
        /// <summary>
        /// ByKey takes its values in this key order. Query also uses this order to break ties after
        /// any sort columns.
        /// </summary>
        public CDAUserClassificationComponentSetting() : base(null, "UserID", "ClassificationID", "ComponentID", "Name") { }

        public CEUserClassificationComponentSettings GetByForeignKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, enColUserClassificationComponentSetting SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Each ID of 0 drops its condition. For example, User_ID 5 with the other two IDs at 0
            // lists every setting of user 5, across all classifications and components.
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ComponentID", Component_ID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEUserClassificationComponentSetting GetByPrimaryKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, string Name)
        {
            // Unlike Key filters, ByKey compares every key column even when its value is 0, so all
            // four values must be given.
            return ByKey(User_ID, Classification_ID, Component_ID, Name);
        }

        public CEUserClassificationComponentSettings GetSearchByForeignKey(int AuthUserID, int User_ID, int Classification_ID, int Component_ID, string Keyword, int PageSize, int PageNum, enColUserClassificationComponentSetting SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("UserID", User_ID), Key("ClassificationID", Classification_ID), Key("ComponentID", Component_ID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
