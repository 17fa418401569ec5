/*
 * Reads model reference scenario rows, whose lookup key is ScenarioID alone, with null as the
 * first base argument. Both list methods pass the same twelve filter inputs through Filters, so a
 * filter change made there reaches both of them. The search variant appends a keyword term to the
 * resulting array before calling Query.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelReferenceScenario : CDABase<CEModelReferenceScenario, CEModelReferenceScenarios>
    {
        public CDAModelReferenceScenario() : base(null, "ScenarioID") { }

        /// <summary>A condition on the model scenario that the row refers to (same ScenarioID).</summary>
        private static string Scenario(string condition)
        {
            // Alias t is not defined inside the subquery, so it refers to the outer reference row.
            // The condition must name the scenario as s and leave the closing parenthesis to this
            // method.
            return "EXISTS (SELECT 1 FROM \"ModelScenario\" s WHERE s.\"ScenarioID\" = t.\"ScenarioID\" AND " + condition + ")";
        }

        /// <summary>
        /// Tag is an exact match, null included (one current per user, model and tag). The Filter* values filter through
        /// the referred model scenario: IsFilterUserScenarios 1 its owner is the caller, 0 another user (-1 any);
        /// FilterUserID its owner; FilterShareTypeID its share type; FilterInvalidVersionNo leaves out the scenarios of
        /// that version number (0 none).
        /// </summary>
        private static CFilter[] Filters(int AuthUserID, int User_ID, short Share_Type_ID, string ModelID, int IsCurrent, int IsDefault, string Tag, int IsFilterUserScenarios, int FilterUserID, int FilterShareTypeID, string Name, int FilterInvalidVersionNo)
        {
            // The two caller-scope conditions get opposite switches, IsFilterUserScenarios == 1
            // and == 0, so at most one is on, and with -1 neither is. In the 0 case IS DISTINCT
            // FROM also counts a scenario with a null UserID as another user's. Tag is switched on
            // with true, and IS NOT DISTINCT FROM lets a null Tag keep the untagged rows, which =
            // never matches. The version condition is wrapped in NOT, so FilterInvalidVersionNo 3
            // drops rows whose scenario has VersionNo 3 and keeps rows that have no matching
            // ModelScenario row at all.
            return new[]
            {
                Key("UserID", User_ID), Key("ShareTypeID", Share_Type_ID), Eq("ModelID", ModelID), Flag("IsCurrent", IsCurrent), Flag("IsDefault", IsDefault),
                Where("\"Tag\" IS NOT DISTINCT FROM @p", Tag, true),
                Where(Scenario("s.\"UserID\" = @p"), AuthUserID, IsFilterUserScenarios == 1),
                Where(Scenario("s.\"UserID\" IS DISTINCT FROM @p"), AuthUserID, IsFilterUserScenarios == 0),
                Join(Scenario("s.\"UserID\" = @p"), FilterUserID),
                Join(Scenario("s.\"ShareTypeID\" = @p"), FilterShareTypeID),
                Eq("Name", Name),
                Where("NOT " + Scenario("s.\"VersionNo\" = @p"), FilterInvalidVersionNo, FilterInvalidVersionNo != 0)
            };
        }

        public CEModelReferenceScenarios GetByForeignKey(int AuthUserID, int User_ID, short Share_Type_ID, string ModelID, int IsCurrent, int IsDefault, string Tag, int IsFilterUserScenarios, int FilterUserID, int FilterShareTypeID, string Name, int FilterInvalidVersionNo, enColModelReferenceScenario SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(Filters(AuthUserID, User_ID, Share_Type_ID, ModelID, IsCurrent, IsDefault, Tag, IsFilterUserScenarios, FilterUserID, FilterShareTypeID, Name, FilterInvalidVersionNo), SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelReferenceScenario GetByPrimaryKey(int AuthUserID, int Scenario_ID)
        {
            return ByKey(Scenario_ID);
        }

        public CEModelReferenceScenarios GetSearchByForeignKey(int AuthUserID, int User_ID, short Share_Type_ID, string ModelID, int IsCurrent, int IsDefault, string Tag, int IsFilterUserScenarios, int FilterUserID, int FilterShareTypeID, string Name, int FilterInvalidVersionNo, string Keyword, int PageSize, int PageNum, enColModelReferenceScenario SortColumn, bool SortAscending)
        {
            // Append comes from System.Linq and adds the keyword term after the twelve-input
            // filter array.
            return Query(Filters(AuthUserID, User_ID, Share_Type_ID, ModelID, IsCurrent, IsDefault, Tag, IsFilterUserScenarios, FilterUserID, FilterShareTypeID, Name, FilterInvalidVersionNo).Append(Kw(Keyword)), SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
