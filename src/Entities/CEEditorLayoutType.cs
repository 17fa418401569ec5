/*
 * An ID-and-name row with a list type and a flags enum in which _undefined is zero and each
 * property has its own bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorLayoutType : CEntityBase
    {
        public int LayoutTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorLayoutTypes : List<CEEditorLayoutType> { }

    [Flags]
    public enum enColEditorLayoutType : long
    {
        _undefined = 0,
        LayoutTypeID = 1L << 0,
        Name = 1L << 1,
    }
}
