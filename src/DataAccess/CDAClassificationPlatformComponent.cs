/*
 * Reads rows that pair a classification platform with a component, keyed by both ids. Lists can be
 * filtered by either id and by whether several editor groups serve the pair, and the search
 * variant adds a keyword. The query code sits in a base class in the Generated namespace. The
 * class in Base.Data.DataAccess derives from it and adds nothing.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAClassificationPlatformComponentBase : CDABase<CEClassificationPlatformComponent, CEClassificationPlatformComponents>
    {
        public CDAClassificationPlatformComponentBase() : base(null, "ClassificationPlatformID", "ComponentID") { }

        /// <summary>Whether more than one editor group serves the component on the classification platform: 1 yes, 0 no, -1 no filter.</summary>
        private static CFilter MultipleEditorGroups(int HasMultipleEditorGroups)
        {
            // For 0, @p is false, so the comparison holds only when at most one editor group has
            // this platform and component. A value of 2 passes exactly the same arguments as 0.
            // The count subquery reads the row's table as t.
            return Where("((SELECT count(*) FROM \"EditorGroup\" g WHERE g.\"ClassificationPlatformID\" = t.\"ClassificationPlatformID\" AND g.\"ComponentID\" = t.\"ComponentID\") > 1) = @p", HasMultipleEditorGroups == 1, HasMultipleEditorGroups != -1);
        }

        public CEClassificationPlatformComponents GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int HasMultipleEditorGroups, enColClassificationPlatformComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), MultipleEditorGroups(HasMultipleEditorGroups) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassificationPlatformComponent GetByPrimaryKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID)
        {
            return ByKey(ClassificationPlatform_ID, Component_ID);
        }

        public CEClassificationPlatformComponents GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int HasMultipleEditorGroups, string Keyword, int PageSize, int PageNum, enColClassificationPlatformComponent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), MultipleEditorGroups(HasMultipleEditorGroups), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    /// <summary>
    /// Adds no members, so it behaves exactly like the base class under the Base.Data.DataAccess
    /// name.
    /// </summary>
    public class CDAClassificationPlatformComponent : Generated.CDAClassificationPlatformComponentBase { }
}
