/*
 * Loads a scenario group and, on a deep load, also fills the group's contents and section
 * contents. Both lists come from their own services, queried by the loaded GroupID. A null result
 * becomes an empty collection so callers can enumerate safely.
 */
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Web.Utils;
using System;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSEditorScenarioGroup : Base.Business.Service.Generated.CSEditorScenarioGroupBase
    {
        public override CEEditorScenarioGroup GetByPrimaryKey(int AuthUserID, int Group_ID, bool Deep_Load)
        {
            CEEditorScenarioGroup _ret = base.GetByPrimaryKey(AuthUserID, Group_ID, Deep_Load);
            // Shallow loads, missing groups and GroupID 0 skip child loading and return as the
            // base produced them.
            if (Deep_Load && _ret != null && _ret.GroupID != 0)
            {
                _ret.ScenarioGroupContents = new CSEditorScenarioGroupContent().GetByForeignKey(AuthUserID, 0, _ret.GroupID, 0, enColEditorScenarioGroupContent.SELECT_FIELDS_ALL, true, 0, 0);
                if (_ret.ScenarioGroupContents == null) _ret.ScenarioGroupContents = new CEEditorScenarioGroupContents();
                _ret.ScenarioGroupSectionContents = new CSEditorScenarioGroupSectionContent().GetByForeignKey(AuthUserID, 0, _ret.GroupID, 0, 0, enColEditorScenarioGroupSectionContent.SELECT_FIELDS_ALL, true, 0, 0);
                if (_ret.ScenarioGroupSectionContents == null) _ret.ScenarioGroupSectionContents = new CEEditorScenarioGroupSectionContents();
            }
            return _ret;
        }
    }
}
