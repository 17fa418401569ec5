/*
 * Holds a temporary scenario entry for a model, tag and user. Because ScenarioID is nullable, an
 * entry can exist without a scenario. It comes with a List subclass and a flags enum with NONE as
 * 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelScenarioTemp : CEntityBase
    {
        public string ModelID { get; set; }
        public string Tag { get; set; }
        public int UserID { get; set; }
        public int? ScenarioID { get; set; }
    }

    public class CEModelScenarioTemps : List<CEModelScenarioTemp> { }

    [Flags]
    public enum enColModelScenarioTemp : long
    {
        NONE = 0,
        ModelID = 1L << 0,
        Tag = 1L << 1,
        UserID = 1L << 2,
        ScenarioID = 1L << 3,
    }
}
