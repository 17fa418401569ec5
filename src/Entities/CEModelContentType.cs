/*
 * Names one model content type by its integer ID. The List subclass holds several, and the flags
 * enum gives ID and Name one bit each, with Null as 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelContentType : CEntityBase
    {
        public int ModelContentTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEModelContentTypes : List<CEModelContentType> { }

    [Flags]
    public enum enColModelContentType : long
    {
        Null = 0,
        ModelContentTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
