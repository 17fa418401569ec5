/*
 * Holds one key opinion leader row with its linked lists of activities, comments, events,
 * platforms and repository resources, plus a List subclass for many rows and a flags enum giving
 * each scalar property its own bit.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEKeyOpinionLeader : CEntityBase
    {
        public int KeyOpinionLeaderID { get; set; }
        public CEKeyOpinionLeaderActivitys Activities { get; set; }
        /// <summary>
        /// This is a plain field, not a property, like BaseUploadFolderPath, IsDeleteProfileImage
        /// and UploadProfileImageFileName; none of the four has a bit in the flags enum.
        /// </summary>
        public string BaseDestinationFolderPath;
        public string BaseUploadFolderPath;
        public CEKeyOpinionLeaderComments Comments { get; set; }
        public CEKeyOpinionLeaderEvents Events { get; set; }
        public bool IsDeleteProfileImage;
        public CEKeyOpinionLeaderPlatforms Platforms { get; set; }
        public CERepositoryResourceKeyOpinionLeaders Resources { get; set; }
        public string UploadProfileImageFileName;
        public int? CompanyUserID { get; set; }
        public bool HasDevelopmentPlan { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaders : List<CEKeyOpinionLeader> { }

    [Flags]
    public enum enColKeyOpinionLeader : long
    {
        KeyOpinionLeaderID = 1L << 0,
        CompanyUserID = 1L << 5,
        HasDevelopmentPlan = 1L << 6,
        Name = 1L << 7,
        /// <summary>
        /// Alias with the same bit as KeyOpinionLeaderID, so either name selects that column.
        /// </summary>
        KeyOpinionLeader_ID = KeyOpinionLeaderID,
    }
}
