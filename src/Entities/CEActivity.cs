/*
 * Holds one activity row with its scalar values and four child collections, plus a named list type
 * and a flags enum in which each scalar property has its own bit of a long and Unspecified is
 * zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEActivity : CEntityBase
    {
        public int ActivityID { get; set; }
        /// <summary>
        /// The four collection properties start as null, and nothing in this class creates them, so
        /// check them before iterating.
        /// </summary>
        public CEActivityEvents Events { get; set; }
        public CEKeyOpinionLeaderActivitys KeyOpinionLeaders { get; set; }
        public CEActivityPlatforms Platforms { get; set; }
        public CERepositoryResourceActivitys Resources { get; set; }
        public int? UserID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class CEActivitys : List<CEActivity> { }

    [Flags]
    public enum enColActivity : long
    {
        Unspecified = 0,
        ActivityID = 1L << 0,
        UserID = 1L << 1,
        Name = 1L << 2,
        Code = 1L << 3,
        StartDate = 1L << 4,
        EndDate = 1L << 5,
    }
}
