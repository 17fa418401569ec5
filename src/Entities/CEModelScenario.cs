using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelScenario : CEntityBase
    {
        public int ScenarioID { get; set; }
        public bool DeepSaveReferences { get; set; }
        public CEModelScenarioPropertyDetail[] ModelScenarioPropertyDetails { get; set; }
        public short ShareTypeID { get; set; }
        public int UserID { get; set; }
        public bool IsDefault { get; set; }
        public string ModelID { get; set; }
        public bool IsLocked { get; set; }
    }

    public class CEModelScenarios : List<CEModelScenario> { }

    [Flags]
    public enum enColModelScenario : long
    {
        ScenarioID = 1L << 0,
        DeepSaveReferences = 1L << 1,
        ShareTypeID = 1L << 2,
        UserID = 1L << 3,
        IsDefault = 1L << 4,
        ModelID = 1L << 5,
        IsLocked = 1L << 6,
    }
}
