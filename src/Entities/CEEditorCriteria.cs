/*
 * Holds one editor criteria with its foreign type, flags and child collections of files,
 * platforms, value messages and permissions; the _JSON subclass adds folder paths, group criteria
 * and a differently typed file list.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEEditorCriteria : CEntityBase
    {
        public int EditorCriteriaID { get; set; }
        public CEEditorCriteriaFiles EditorCriteriaFiles { get; set; }
        public CEEditorCriteriaPlatforms EditorCriteriaPlatforms { get; set; }
        public CEEditorCriteriaValueMessages EditorCriteriaValueMessages { get; set; }
        public CEEditorGroupForeignPermissions EditorGroupForeignPermissions { get; set; }
        public CEFiles FileList { get; set; }
        public CEValueMessages ValueMessageList { get; set; }
        public int EditorForeignTypeID { get; set; }
        public bool IsEditable { get; set; }
        public bool CanDelete { get; set; }
        public string Name { get; set; }
        /// <summary>Whether the criteria shows the value messages of every criteria in its editor group.</summary>
        public bool IsViewAll { get; set; }

        /// <summary>
        /// Compares with enCEEditorForeignType.ValueMessage, which is -1001: an ID of -1001 gives
        /// true, while -1000 (EditorCriteria) or 0 gives false.
        /// </summary>
        public bool IsValueMessageForeignType()
        {
            return EditorForeignTypeID == (int)enCEEditorForeignType.ValueMessage;
        }

        /// <summary>
        /// Returns the IsViewAll property unchanged, so the two always agree.
        /// </summary>
        public bool IsViewAllMode()
        {
            return IsViewAll;
        }
    }

    public class CEEditorCriteria_JSON : CEEditorCriteria, IFileEntity
    {
        public string BaseDestinationFolderPath { get; set; }
        public string BaseUploadFolderPath { get; set; }
        public object CalculateMD5 { get; set; }
        public CEEditorGroupCriterias EditorGroupCriteriaList { get; set; }
        /// <summary>
        /// The new modifier hides the base EditorCriteriaFiles instead of overriding it, so the two
        /// hold separate values: code holding the object as CEEditorCriteria sees the base list,
        /// and code holding it as CEEditorCriteria_JSON sees this array.
        /// </summary>
        public new CEEditorCriteriaFile_JSON[] EditorCriteriaFiles { get; set; }
        public bool IsDeepSaveEditorGroupCriteria { get; set; }
    }

    public class CEEditorCriterias : List<CEEditorCriteria> { }

    [Flags]
    public enum enColEditorCriteria : long
    {
        EditorCriteriaID = 1L << 0,
        EditorForeignTypeID = 1L << 1,
        IsEditable = 1L << 2,
        CanDelete = 1L << 3,
        Name = 1L << 4,
        IsViewAll = 1L << 5,
    }
}
