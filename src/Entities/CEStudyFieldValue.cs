/*
 * Links a field to a study by StudyID and FieldID, with a name. CEStudy holds these in
 * StudyFieldValues, and in the flags enum All and _unspecified both equal 0.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStudyFieldValue : CEntityBase
    {
        public int StudyID { get; set; }
        public int FieldID { get; set; }
        public string Name { get; set; }
    }

    public class CEStudyFieldValues : List<CEStudyFieldValue> { }

    [Flags]
    public enum enColStudyFieldValue : long
    {
        All = 0,
        _unspecified = 0,
        StudyID = 1L << 0,
        FieldID = 1L << 1,
        Name = 1L << 2,
    }
}
