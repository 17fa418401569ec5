/*
 * Links a component to a repository document type by DocumentTypeID and ComponentID, with a name.
 * The List subclass holds many links, and the flags enum, with None as 0, has one bit per
 * property.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryDocumentTypeComponent : CEntityBase
    {
        public int DocumentTypeID { get; set; }
        public int ComponentID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryDocumentTypeComponents : List<CERepositoryDocumentTypeComponent> { }

    [Flags]
    public enum enColRepositoryDocumentTypeComponent : long
    {
        None = 0,
        DocumentTypeID = 1L << 0,
        ComponentID = 1L << 1,
        Name = 1L << 2,
    }
}
