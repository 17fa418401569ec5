/*
 * Names one repository document type by ID. The List subclass holds many, and the flags enum gives
 * ID and Name one bit each, with IID as the zero value.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryDocumentType : CEntityBase
    {
        public int DocumentTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CERepositoryDocumentTypes : List<CERepositoryDocumentType> { }

    [Flags]
    public enum enColRepositoryDocumentType : long
    {
        IID = 0,
        DocumentTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
