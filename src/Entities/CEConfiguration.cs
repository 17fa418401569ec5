/*
 * Holds one configuration as an ID and a name, with a named list and a flags enum of one bit per
 * property and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEConfiguration : CEntityBase
    {
        public int ConfigurationID { get; set; }
        public string Name { get; set; }
    }

    public class CEConfigurations : List<CEConfiguration> { }

    [Flags]
    public enum enColConfiguration : long
    {
        ConfigurationID = 1L << 0,
        Name = 1L << 1,
    }
}
