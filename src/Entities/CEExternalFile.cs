/*
 * Places a file in a subsection with a name, with a list type and a flags enum that gives each of
 * its three properties one bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEExternalFile : CEntityBase
    {
        public int FileID { get; set; }
        public int SubsectionID { get; set; }
        public string Name { get; set; }
    }

    public class CEExternalFiles : List<CEExternalFile> { }

    [Flags]
    public enum enColExternalFile : long
    {
        FileID = 1L << 0,
        SubsectionID = 1L << 1,
        Name = 1L << 2,
    }
}
