/*
 * Loads value messages together with their children. The three-argument override passes
 * FilteredStatementID 0, which loads every statement of the message. A deep load attaches editor
 * group permissions, badges and statement links, replacing null results with empty collections.
 * Each statement link then gets its statement entity attached.
 */
using System;
using System.Collections.Generic;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable]
    public class CSValueMessage : CSValueMessageBase
    {

        #region Public methods

        public override CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, bool Deep_Load)
        {
            return GetByPrimaryKey(AuthUserID, ValueMessage_ID, 0, Deep_Load);
        }

        /// <summary>
        /// A nonzero FilteredStatementID is passed to the link query, and only that one statement
        /// is loaded, deep, through CSStatement.
        /// </summary>
        public virtual CEValueMessage GetByPrimaryKey(int AuthUserID, int ValueMessage_ID, int FilteredStatementID, bool Deep_Load)
        {
            CEValueMessage item = base.GetByPrimaryKey(AuthUserID, ValueMessage_ID, Deep_Load);

            if (Deep_Load && item != null && item.ValueMessageID != 0)
            {
                // Info: Child 0/EditorGroupForeignPermission
                item.EditorGroupForeignPermissions = new CSEditorGroupForeignPermission().GetByForeignKey(AuthUserID, 0, -1001, item.ValueMessageID, 0, enColEditorGroupForeignPermission.EditorGroupForeignPermissionID, true, 0, 0);
                if (item.EditorGroupForeignPermissions == null)
                {
                    item.EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions();
                }

                // Info: Child 0/OneToManyGroupByCollectionConnection

                item.ValueMessageBadges = new CSValueMessageBadge().GetByForeignKey(AuthUserID, item.ValueMessageID, 0, 0, 0, enColValueMessageBadge.BadgeID, true, 0, 0);
                item.ValueMessageStatements = new CSValueMessageStatement().GetByForeignKey(AuthUserID, item.ValueMessageID, FilteredStatementID, 0, 0, enColValueMessageStatement.DisplayOrder, true, 0, 0);
                if (item.ValueMessageBadges == null)
                {
                    item.ValueMessageBadges = new CEValueMessageBadges();
                }
                if (item.ValueMessageStatements == null)
                {
                    item.ValueMessageStatements = new CEValueMessageStatements();
                }
                CEStatements StatementsTemp = null;

                if (FilteredStatementID == 0)
                    StatementsTemp = new CSStatement().GetByForeignKey(AuthUserID, item.ValueMessageID);
                else
                {
                    StatementsTemp = new CEStatements();
                    // Deep loading brings the statement's contents, files and resources along; if
                    // nothing is found the collection stays empty.
                    var stmt = new CSStatement().GetByPrimaryKey(AuthUserID, FilteredStatementID, true);
                    if (stmt != null)
                        StatementsTemp.Add(stmt);
                }
                var StatementsDict = new Dictionary<int, CEStatement>();
                // Indexed by StatementID; Dictionary.Add throws if the same StatementID appears
                // twice.
                if (StatementsTemp != null) foreach (var item_ in StatementsTemp) { StatementsDict.Add(item_.StatementID, item_); }

                foreach (var item_ in item.ValueMessageStatements)
                {
                    // Links whose statement was not loaded keep their existing TempStatementItem.
                    if (StatementsDict.ContainsKey(item_.StatementID)) item_.TempStatementItem = StatementsDict[item_.StatementID];
                }

            }

            return item;
        }

        #endregion

    }
}
