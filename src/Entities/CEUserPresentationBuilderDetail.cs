/*
 * Defines a record that maps a string user id to a numeric UserID, a list type of such records,
 * and a flags enum of both columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEUserPresentationBuilderDetail : CEntityBase
    {
        public string MappingUserID { get; set; }
        public int UserID { get; set; }
    }

    public class CEUserPresentationBuilderDetails : List<CEUserPresentationBuilderDetail> { }

    [Flags]
    public enum enColUserPresentationBuilderDetail : long
    {
        /// <summary>
        /// NoSortOrder is the 0 member.
        /// </summary>
        NoSortOrder = 0,
        MappingUserID = 1L << 0,
        UserID = 1L << 1,
    }
}
