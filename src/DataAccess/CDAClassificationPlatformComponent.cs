using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess.Generated
{
    public class CDAClassificationPlatformComponentBase : CDABase<CEClassificationPlatformComponent, CEClassificationPlatformComponents>
    {
        public CDAClassificationPlatformComponentBase() : base(null, "ClassificationPlatformID", "ComponentID") { }

        public CEClassificationPlatformComponents GetByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int HasMultipleEditorGroups, enColClassificationPlatformComponent SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Custom("HasMultipleEditorGroups", HasMultipleEditorGroups) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEClassificationPlatformComponent GetByPrimaryKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID)
        {
            return ByKey(ClassificationPlatform_ID, Component_ID);
        }

        public CEClassificationPlatformComponents GetSearchByForeignKey(int AuthUserID, int ClassificationPlatform_ID, int Component_ID, int HasMultipleEditorGroups, string Keyword, int PageSize, int PageNum, enColClassificationPlatformComponent SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ClassificationPlatformID", ClassificationPlatform_ID), Key("ComponentID", Component_ID), Custom("HasMultipleEditorGroups", HasMultipleEditorGroups), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}

namespace Base.Data.DataAccess
{
    public class CDAClassificationPlatformComponent : Generated.CDAClassificationPlatformComponentBase { }
}
