/*
 * Holds one content type as an ID and a name, with a named list and a flags enum of one bit per
 * property plus Unspecified as zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEContentType : CEntityBase
    {
        public int ContentTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEContentTypes : List<CEContentType> { }

    [Flags]
    public enum enColContentType : long
    {
        Unspecified = 0,
        ContentTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
