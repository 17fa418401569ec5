/*
 * Holds one study with its field values, key opinion leaders, platforms and users as lists and a
 * single repository resource, plus completion state, classification, component and a date range.
 * The flags enum has a bit for each of the seven scalar columns and no zero member.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEStudy : CEntityBase
    {
        public int StudyID { get; set; }
        public CEStudyFieldValues StudyFieldValues { get; set; }
        public CEKeyOpinionLeaderStudys StudyKeyOpinionLeaders { get; set; }
        public CEStudyPlatforms StudyPlatforms { get; set; }
        public CERepositoryResourceStudy StudyResource { get; set; }
        public CEStudyUsers StudyUsers { get; set; }
        public bool IsCompleted { get; set; }
        public int ClassificationID { get; set; }
        public int ComponentID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// StartDate and EndDate are both nullable, so either end of the range may be absent.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class CEStudys : List<CEStudy> { }

    [Flags]
    public enum enColStudy : long
    {
        StudyID = 1L << 0,
        IsCompleted = 1L << 1,
        ClassificationID = 1L << 2,
        ComponentID = 1L << 3,
        Name = 1L << 4,
        StartDate = 1L << 5,
        EndDate = 1L << 6,
    }
}
