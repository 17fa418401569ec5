/*
 * Reads editor groups, filtered by classification platform, component, an optional foreign type,
 * and whether a foreign type is set at all. The last filter is written in SQL and the rest are key
 * filters. The search form adds a keyword before the array goes to the inherited Query.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAEditorGroup : CDABase<CEEditorGroup, CEEditorGroups>
    {
        public CDAEditorGroup() : base("EditorGroupID", "EditorGroupID") { }

        /// <summary>Groups that have (1) or have no (0) foreign type; -1 all.</summary>
        private static CFilter HasForeignType(int HasEditorForeignType)
        {
            // COALESCE turns NULL into 0, so a group has a foreign type when the column is neither
            // NULL nor 0. With 1 those groups are kept and with 0 the others are kept. Any value
            // besides 1 and -1 acts like 0, since (@p = 1) is then false. The condition passed is
            // false for -1.
            return Where("(COALESCE(t.\"EditorForeignTypeID\", 0) <> 0) = (@p = 1)", HasEditorForeignType, HasEditorForeignType != -1);
        }

        public CEEditorGroups GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int? EditorForeignType_ID, int HasEditorForeignType, enColEditorGroup SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("EditorForeignTypeID", EditorForeignType_ID), HasForeignType(HasEditorForeignType) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEEditorGroup GetByPrimaryKey(int AuthUserID, int EditorGroup_ID)
        {
            return ByKey(EditorGroup_ID);
        }

        public CEEditorGroups GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int? EditorForeignType_ID, int HasEditorForeignType, string Keyword, int PageSize, int PageNum, enColEditorGroup SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Key("EditorForeignTypeID", EditorForeignType_ID), HasForeignType(HasEditorForeignType), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
