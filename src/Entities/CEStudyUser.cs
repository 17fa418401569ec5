/*
 * Defines the record that links a study to a user, a list type of such records, and a flags enum
 * with one bit per property.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStudyUser : CEntityBase
    {
        public int StudyID { get; set; }
        public int UserID { get; set; }
        public string Name { get; set; }
    }

    public class CEStudyUsers : List<CEStudyUser> { }

    [Flags]
    public enum enColStudyUser : long
    {
        All = 0,
        /// <summary>
        /// NONE is another name for All; both are 0.
        /// </summary>
        NONE = 0,
        StudyID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
    }
}
