/*
 * Holds two service extensions. The presentation version deep load attaches its sections and
 * section-subsection links, each sorted, and its deep save rewrites the link set in one
 * transaction. That save deletes stored links whose SectionID and SubsectionID pair is gone and
 * saves the rest. The section deep load attaches that section's subsections.
 */
using System;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSExternalPresentationVersion : Base.Business.Service.Generated.CSExternalPresentationVersionBase
    {
        public override CEExternalPresentationVersion GetByPrimaryKey(int AuthUserID, int Version_ID, bool Deep_Load)
        {
            CEExternalPresentationVersion _item = base.GetByPrimaryKey(AuthUserID, Version_ID, Deep_Load);

            // A version with VersionID 0 gets neither list.
            if (Deep_Load && _item.VersionID != 0)
            {
                // Sections, Filtered, Sorted
                var Sections = new CSExternalSection().GetByForeignKey(AuthUserID, _item.VersionID) ?? new CEExternalSections();
                // Sorted by OrderNo, with ties broken by DisplayName and then Name.
                _item.Sections = Sections
                                 .OrderBy(o => o.OrderNo)
                                 .ThenBy(o2 => o2.DisplayName)
                                 .ThenBy(o3 => o3.Name)
                                 .ToArray();

                // SectionSubsections
                var SectionSubsections = new CSExternalSectionSubsection().GetByForeignKey(AuthUserID, 0, 0, 0, _item.VersionID) ?? new CEExternalSectionSubsections();
                // Links are sorted by OrderNo, then by SubsectionDisplayName.
                _item.SectionSubsections = SectionSubsections
                                           .OrderBy(o => o.OrderNo)
                                           .ThenBy(o2 => o2.SubsectionDisplayName)
                                           .ToArray();
            }

            return _item;
        }

        public override CEExternalPresentationVersion Save(int AuthUserID, CEAppSettings appSettings, CEExternalPresentationVersion ExternalPresentationVersion, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            var _item = (CEExternalPresentationVersion)null;
            var cnn = CConnectionTx.GetConnectionTx(cnnTx);

            try
            {
                // Checking if it is an existing object
                bool IsNew = ExternalPresentationVersion.VersionID == 0;

                // Putting the DB items into a object, to be used by Entity Layer
                var DB_Item = new CEExternalPresentationVersion();
                // Read before base.Save, through this class's GetByPrimaryKey, so the stored links
                // are present; a new version or a shallow save keeps an empty item, so nothing is
                // deleted.
                if (!IsNew && deepSave)
                    DB_Item = GetByPrimaryKey(AuthUserID, ExternalPresentationVersion.VersionID, true);

                // Saves the object
                _item = base.Save(AuthUserID, appSettings, ExternalPresentationVersion, saveComment, cnn, deepSave);

                // Creates Instance of Classes
                var _ExternalSectionSubsection = new CDAExternalSectionSubsection();

                #region SectionSubsection

                if (deepSave && _item != null)
                {
                    // A null link list counts as empty, so every stored link is deleted.
                    if (_item.SectionSubsections == null)
                        _item.SectionSubsections = new CEExternalSectionSubsection[] { };

                    if (DB_Item.SectionSubsections == null)
                        DB_Item.SectionSubsections = new CEExternalSectionSubsection[] { };

                    // Links are matched by the SectionID and SubsectionID pair rather than by an
                    // ID; with stored (1,4) and (2,5) and incoming (2,5), only (1,4) is deleted.
                    foreach (var Item in DB_Item.SectionSubsections.Where(x => !_item.SectionSubsections.Any(o => o.SectionID == x.SectionID && o.SubsectionID == x.SubsectionID)))
                    {
                        _ExternalSectionSubsection.Delete(AuthUserID, Item, cnn);
                    }

                    for (int i = 0; i < _item.SectionSubsections.Length; i++)
                    {
                        var __ExternalSectionSubsection = _item.SectionSubsections[i];

                        // Each link is saved on the shared connection and replaced by what Save
                        // returned.
                        _item.SectionSubsections[i] = _ExternalSectionSubsection.Save(AuthUserID, __ExternalSectionSubsection, cnn);
                    }
                }
                #endregion

                // Commit follows the version and link writes; any exception rolls them back and is
                // rethrown.
                cnn.Commit();

            }
            catch (Exception ex)
            {
                cnn.Rollback();
                throw ex;
            }
            finally
            {
                cnn.Close();
            }

            return _item;
        }
    }

    [Serializable()]
    public class CSExternalSection : Base.Business.Service.Generated.CSExternalSectionBase
    {
        public override CEExternalSection GetByPrimaryKey(int AuthUserID, int Section_ID, bool Deep_Load)
        {
            var _item = base.GetByPrimaryKey(AuthUserID, Section_ID, Deep_Load);

            // Subsections are loaded only on a deep load of a found section with a nonzero
            // Section_ID. The argument, not the loaded item's ID, is the key, and a null result
            // becomes an empty array.
            if (Deep_Load && _item != null && Section_ID != 0)
            {
                // Subsections
                var Subsections = new CSExternalSubsection().GetByForeignKey(AuthUserID, Section_ID, enColExternalSubsection.Catalog_Section_ID, true, 0, 0) ?? new CEExternalSubsections();
                _item.Subsections = Subsections.ToArray();
            }

            return _item;
        }
    }
}
