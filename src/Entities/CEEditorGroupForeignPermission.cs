/*
 * Records, for one editor group and one entity of a foreign type, paired allow and deny strings
 * for each of C, D, R and U, plus the row's own ID. A list type holds many rows.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorGroupForeignPermission : CEntityBase
    {
        public int EditorGroupID { get; set; }
        public int EditorForeignTypeID { get; set; }
        public int EntityID { get; set; }
        public string CAllow { get; set; }
        public string CDeny { get; set; }
        public string DAllow { get; set; }
        public string DDeny { get; set; }
        public int EditorGroupForeignPermissionID { get; set; }
        public string RAllow { get; set; }
        public string RDeny { get; set; }
        public string UAllow { get; set; }
        public string UDeny { get; set; }
    }

    public class CEEditorGroupForeignPermissions : List<CEEditorGroupForeignPermission> { }

    [Flags]
    public enum enColEditorGroupForeignPermission : long
    {
        /// <summary>
        /// All and None are both zero, so they name the same empty mask, while each of the twelve
        /// properties below has its own bit, from 1 for EditorGroupID up to 2048 for UDeny.
        /// </summary>
        All = 0,
        None = 0,
        EditorGroupID = 1L << 0,
        EditorForeignTypeID = 1L << 1,
        EntityID = 1L << 2,
        CAllow = 1L << 3,
        CDeny = 1L << 4,
        DAllow = 1L << 5,
        DDeny = 1L << 6,
        EditorGroupForeignPermissionID = 1L << 7,
        RAllow = 1L << 8,
        RDeny = 1L << 9,
        UAllow = 1L << 10,
        UDeny = 1L << 11,
    }
}
