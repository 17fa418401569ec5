/*
 * Defines the link of a value message to a statement, with its spacing, case, literal and function
 * settings, along with a list type of links and a flags enum of its scalar columns. Besides
 * StatementID, a link can carry a TempID and a CEStatement in TempStatementItem.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CEValueMessageStatement : CEntityBase
    {
        public int ValueMessageID { get; set; }
        public int StatementID { get; set; }
        public bool IsSaveReferenceList { get; set; }
        /// <summary>
        /// This is a list of the same type inside each link, so links can nest; neither it nor
        /// TempStatementItem has a bit in the enum.
        /// </summary>
        public CEValueMessageStatements ReferencedValueMessageStatements { get; set; }
        public int TempID { get; set; }
        public CEStatement TempStatementItem { get; set; }
        public bool AddSpaceAfter { get; set; }
        public bool AddSpaceBefore { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsMessageNegation { get; set; }
        public int MessageCaseFunctionID { get; set; }
        public string MessageCaseLiteralText { get; set; }
        public int MessageCaseType { get; set; }
        public int MessageFunctionID { get; set; }
        public string MessageLiteralText { get; set; }
        public int MessageLiteralValueType { get; set; }
        public int RuleExpressionID { get; set; }
        public int TextForeignType { get; set; }
        public int ValueMessageStatementID { get; set; }

        /// <summary>Whether the link points at a statement created in the same request (a temp ID and no real ID yet).</summary>
        public bool IsTemp()
        {
            // Any nonzero TempID counts, negatives included, while a StatementID of 0 or below
            // counts as no id. For example, TempID -2 with StatementID 0 gives true, TempID 5 with
            // StatementID 12 gives false, and TempID 0 always gives false.
            return TempID != 0 && StatementID <= 0;
        }
    }

    public class CEValueMessageStatements : List<CEValueMessageStatement> { }

    /// <summary>
    /// There are seventeen one-bit members, bits 0 to 16; IsSaveReferenceList has a bit even though
    /// the list property itself has none.
    /// </summary>
    [Flags]
    public enum enColValueMessageStatement : long
    {
        Undefined = 0,
        ValueMessageID = 1L << 0,
        StatementID = 1L << 1,
        IsSaveReferenceList = 1L << 2,
        TempID = 1L << 3,
        AddSpaceAfter = 1L << 4,
        AddSpaceBefore = 1L << 5,
        DisplayOrder = 1L << 6,
        IsMessageNegation = 1L << 7,
        MessageCaseFunctionID = 1L << 8,
        MessageCaseLiteralText = 1L << 9,
        MessageCaseType = 1L << 10,
        MessageFunctionID = 1L << 11,
        MessageLiteralText = 1L << 12,
        MessageLiteralValueType = 1L << 13,
        RuleExpressionID = 1L << 14,
        TextForeignType = 1L << 15,
        ValueMessageStatementID = 1L << 16,
    }
}
