/*
 * Records a user's favorite repository resource by ResourceID and UserID. The entity derives from
 * an empty base in the Generated namespace, so the only members it inherits are CEntityBase's; the
 * flags enum's zero member is RepositoryUser_UnmappedProperty.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities.Generated
{
    public class CERepositoryResourceUserFavoriteBase : CEntityBase
    {
    }
}

namespace Base.Business.Entities
{
    public class CERepositoryResourceUserFavorite : Generated.CERepositoryResourceUserFavoriteBase
    {
        public int ResourceID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryResourceUserFavorites : List<CERepositoryResourceUserFavorite> { }

    [Flags]
    public enum enColRepositoryResourceUserFavorite : long
    {
        RepositoryUser_UnmappedProperty = 0,
        ResourceID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
    }
}
