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
        public bool SetIsCurrentFlag { get; set; }
        public bool SetIsDefaultFlag { get; set; }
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
        SetIsCurrentFlag = 1L << 4,
        SetIsDefaultFlag = 1L << 5,
        Tag = 1L << 6,
        UserID = 1L << 7,
        ShareTypeID = 1L << 8,
        Name = 1L << 9,
    }
}
