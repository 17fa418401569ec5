using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelReferenceScenario : CEntityBase
    {
        public int ScenarioID { get; set; }
        public bool IsCurrent { get; set; }
        public bool IsDefault { get; set; }
        public string ModelID { get; set; }
        /// <summary>Asks the save to clear IsCurrent on the user's other scenarios of the model and tag: a request flag, not a column.</summary>
        public bool SetIsCurrentFlag;
        /// <summary>Asks the save to clear IsDefault on the other scenarios of the model and tag: a request flag, not a column.</summary>
        public bool SetIsDefaultFlag;
        public string Tag { get; set; }
        public int UserID { get; set; }
        public short ShareTypeID { get; set; }
        public string Name { get; set; }
    }

    public class CEModelReferenceScenarios : List<CEModelReferenceScenario> { }

    [Flags]
    public enum enColModelReferenceScenario : long
    {
        NONE = 0,
        ScenarioID = 1L << 0,
        IsCurrent = 1L << 1,
        IsDefault = 1L << 2,
        ModelID = 1L << 3,
        Tag = 1L << 4,
        UserID = 1L << 5,
        ShareTypeID = 1L << 6,
        Name = 1L << 7,
    }
}
