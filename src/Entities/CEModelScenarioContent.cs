/*
 * Holds one named piece of content for a model scenario, tagged with its content type ID, user and
 * string model ID. A List subclass holds many, and the flags enum has one bit per property, with
 * Undefined as 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEModelScenarioContent : CEntityBase
    {
        public int ModelScenarioContentID { get; set; }
        public int ScenarioID { get; set; }
        public int ModelContentTypeID { get; set; }
        public string Name { get; set; }
        public int UserID { get; set; }
        public string ModelID { get; set; }
    }

    public class CEModelScenarioContents : List<CEModelScenarioContent> { }

    [Flags]
    public enum enColModelScenarioContent : long
    {
        Undefined = 0,
        ModelScenarioContentID = 1L << 0,
        ScenarioID = 1L << 1,
        ModelContentTypeID = 1L << 2,
        Name = 1L << 3,
        UserID = 1L << 4,
        ModelID = 1L << 5,
    }
}
