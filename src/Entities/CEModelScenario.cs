/*
 * Holds one model scenario owned by a user, carrying its property values as an array of
 * CEModelScenarioPropertyDetail. Its ShareTypeID is a short, the same type as CEShareType's key. A
 * List subclass holds many scenarios, and a flags enum gives each scalar column a bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelScenario : CEntityBase
    {
        public int ScenarioID { get; set; }
        /// <summary>Asks a deep save to write the property details: a request flag, not a column.</summary>
        public bool DeepSaveReferences;
        public CEModelScenarioPropertyDetail[] ModelScenarioPropertyDetails { get; set; }
        public short ShareTypeID { get; set; }
        public int UserID { get; set; }
        public bool IsDefault { get; set; }
        public string ModelID { get; set; }
        public bool IsLocked { get; set; }
        public int VersionNo { get; set; }
    }

    public class CEModelScenarios : List<CEModelScenario> { }

    /// <summary>
    /// No member here is 0, so the empty combination has no name.
    /// </summary>
    [Flags]
    public enum enColModelScenario : long
    {
        ScenarioID = 1L << 0,
        ShareTypeID = 1L << 1,
        UserID = 1L << 2,
        IsDefault = 1L << 3,
        ModelID = 1L << 4,
        IsLocked = 1L << 5,
        VersionNo = 1L << 6,
    }
}
