/*
 * Defines one named setting value of a user for a classification and a component, a list type of
 * such records, and a flags enum with one bit per column.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserClassificationComponentSetting : CEntityBase
    {
        public int UserID { get; set; }
        public int ClassificationID { get; set; }
        public int ComponentID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class CEUserClassificationComponentSettings : List<CEUserClassificationComponentSetting> { }

    /// <summary>
    /// Value is bit 4, value 16; UserID | Value = 17.
    /// </summary>
    [Flags]
    public enum enColUserClassificationComponentSetting : long
    {
        None = 0,
        UserID = 1L << 0,
        ClassificationID = 1L << 1,
        ComponentID = 1L << 2,
        Name = 1L << 3,
        Value = 1L << 4,
    }
}
