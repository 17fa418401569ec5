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
        public string BaseDestinationFolderPath { get; set; }
        public string BaseUploadFolderPath { get; set; }
        public CEKeyOpinionLeaderComments Comments { get; set; }
        public CEKeyOpinionLeaderEvents Events { get; set; }
        public bool IsDeleteProfileImage { get; set; }
        public CEKeyOpinionLeaderPlatforms Platforms { get; set; }
        public CERepositoryResourceKeyOpinionLeaders Resources { get; set; }
        public string UploadProfileImageFileName { get; set; }
        public int? CompanyUserID { get; set; }
        public bool HasDevelopmentPlan { get; set; }
        public string Name { get; set; }
    }

    public class CEKeyOpinionLeaders : List<CEKeyOpinionLeader> { }

    [Flags]
    public enum enColKeyOpinionLeader : long
    {
        KeyOpinionLeaderID = 1L << 0,
        BaseDestinationFolderPath = 1L << 1,
        BaseUploadFolderPath = 1L << 2,
        IsDeleteProfileImage = 1L << 3,
        UploadProfileImageFileName = 1L << 4,
        CompanyUserID = 1L << 5,
        HasDevelopmentPlan = 1L << 6,
        Name = 1L << 7,
        KeyOpinionLeader_ID = KeyOpinionLeaderID,
    }
}
