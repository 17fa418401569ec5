/*
 * Holds one property value of a model scenario, placed by ModelPropertyID and ReferenceIndex and
 * stored as a string. CEModelScenario carries these as an array, and the List subclass holds a set
 * of them.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelScenarioPropertyDetail : CEntityBase
    {
        public int ScenarioID { get; set; }
        public int ModelPropertyID { get; set; }
        /// <summary>
        /// ReferenceIndex sits beside ReferenceName, so one property of a scenario can hold several
        /// values, told apart by index.
        /// </summary>
        public int ReferenceIndex { get; set; }
        /// <summary>Whether a deep save of the scenario must write this value: save state, not a column.</summary>
        public bool IsModified;
        public string Value { get; set; }
        public string ModelID { get; set; }
        public int UserID { get; set; }
        public string ReferenceName { get; set; }
    }

    public class CEModelScenarioPropertyDetails : List<CEModelScenarioPropertyDetail> { }

    [Flags]
    public enum enColModelScenarioPropertyDetail : long
    {
        /// <summary>
        /// All is 0, the empty combination of bits. IsModified, being a field, has no bit.
        /// </summary>
        All = 0,
        ScenarioID = 1L << 0,
        ModelPropertyID = 1L << 1,
        ReferenceIndex = 1L << 2,
        Value = 1L << 3,
        ModelID = 1L << 4,
        UserID = 1L << 5,
        ReferenceName = 1L << 6,
    }
}
