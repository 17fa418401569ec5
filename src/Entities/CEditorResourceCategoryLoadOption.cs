using System;
using System.Collections.Generic;

namespace Base.Business.Entities
{
    /// <summary>A loader of a category's resource links that replaces the standard query of a deep load.</summary>
    public interface IMethodEditorResourceCategoryFileList
    {
        CEEditorResourceCategoryFiles Apply();
    }

    /// <summary>A loader of a category's resources that replaces the standard query of a deep load.</summary>
    public interface IMethodEditorResourceList
    {
        CEEditorResources Apply();
    }

    /// <summary>
    /// How a category's deep load reads its resources: the platform and role filters and the order of the
    /// resource links, or loaders of the caller's own. A new option holds the defaults: every platform, no role
    /// filter, links in display order.
    /// </summary>
    public class CEditorResourceCategoryLoadOption
    {
        /// <summary>Only resources on this platform; 0 = any platform.</summary>
        public int FilterPlatformID { get; set; } = 0;

        /// <summary>1 = only resources of the caller's roles; -1 = no role filter.</summary>
        public int IsFilterRoleID { get; set; } = -1;

        public enColEditorResourceCategoryFile SortResourceCategoryFile { get; set; } = enColEditorResourceCategoryFile.DisplayOrder;
        public bool SortResourceCategoryFileASC { get; set; } = true;

        /// <summary>When set, loads the resource links instead of the standard query.</summary>
        public IMethodEditorResourceCategoryFileList MethodEditorResourceCategoryFileList { get; set; }

        /// <summary>When set, loads the resources instead of the standard query.</summary>
        public IMethodEditorResourceList MethodEditorResourceList { get; set; }
    }
}
