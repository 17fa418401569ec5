using System;
using System.Collections.Generic;

namespace Base.Business.Entities
{
    /// <summary>One user of the user base summary.</summary>
    public class CUserBaseDetail
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class CUserBaseDetails : List<CUserBaseDetail> { }

    /// <summary>What the EntityID of the user base summary names: the users holding that role, platform role, ...</summary>
    public enum enCFilterUserBaseDetailsType
    {
        None = 0,
        Role = 1,
        ClassificationPlatformRole = 2,
        Classification = 3,
        Platform = 4,
    }
}
