/*
 * Links a value message to an editor criteria with a display order, its own row ID, the loaded
 * CEValueMessage and a list of further criteria value messages.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorCriteriaValueMessage : CEntityBase
    {
        public int EditorCriteriaID { get; set; }
        public int ValueMessageID { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsSaveReferenceList { get; set; }
        /// <summary>
        /// Its type is this class's own list, so rows can nest to any depth; this property and
        /// ValueMessageItem stay null until set and have no bit in the flags enum.
        /// </summary>
        public CEEditorCriteriaValueMessages ReferencedCriteriaValueMessage { get; set; }
        public CEValueMessage ValueMessageItem { get; set; }
        public int EditorCriteriaValueMessageID { get; set; }
        public string Name { get; set; }
    }

    public class CEEditorCriteriaValueMessages : List<CEEditorCriteriaValueMessage> { }

    [Flags]
    public enum enColEditorCriteriaValueMessage : long
    {
        None = 0,
        EditorCriteriaID = 1L << 0,
        ValueMessageID = 1L << 1,
        DisplayOrder = 1L << 2,
        IsSaveReferenceList = 1L << 3,
        EditorCriteriaValueMessageID = 1L << 4,
        Name = 1L << 5,
    }
}
