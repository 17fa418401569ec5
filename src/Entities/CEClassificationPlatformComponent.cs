/*
 * Links a component to a classification platform by ClassificationPlatformID, with a name, a named
 * list type and a flags enum that has one bit per property and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEClassificationPlatformComponent : CEntityBase
    {
        public int ClassificationPlatformID { get; set; }
        public int ComponentID { get; set; }
        public string Name { get; set; }
    }

    public class CEClassificationPlatformComponents : List<CEClassificationPlatformComponent> { }

    [Flags]
    public enum enColClassificationPlatformComponent : long
    {
        ClassificationPlatformID = 1L << 0,
        ComponentID = 1L << 1,
        Name = 1L << 2,
    }
}
