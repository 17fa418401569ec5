/*
 * Reads model scenario rows keyed by ScenarioID. The two GetByForeignKey overloads build the same
 * four filters, on share type, owner, the IsDefault flag and ModelID. The short overload passes no
 * sort column and zero page size and number, while the long one forwards the caller's sort and
 * paging.
 */
using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelScenario : CDABase<CEModelScenario, CEModelScenarios>
    {
        public CDAModelScenario() : base("ScenarioID", "ScenarioID") { }

        public CEModelScenarios GetByForeignKey(int AuthUserID, short Share_Type_ID, int UserID, int IsDefault, string ModelID)
        {
            return Query(new[] { Key("ShareTypeID", Share_Type_ID), Key("UserID", UserID), Flag("IsDefault", IsDefault), Eq("ModelID", ModelID) }, null, true, 0, 0);
        }

        public CEModelScenarios GetByForeignKey(int AuthUserID, short Share_Type_ID, int UserID, int IsDefault, string ModelID, enColModelScenario SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Key("ShareTypeID", Share_Type_ID), Key("UserID", UserID), Flag("IsDefault", IsDefault), Eq("ModelID", ModelID) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEModelScenario GetByPrimaryKey(int AuthUserID, int Scenario_ID)
        {
            return ByKey(Scenario_ID);
        }

        /// <summary>
        /// Adds the keyword term as a fifth filter after the four used by GetByForeignKey,
        /// repeating their order; a change to one list belongs in the others.
        /// </summary>
        public CEModelScenarios GetSearchByForeignKey(int AuthUserID, short Share_Type_ID, int UserID, int IsDefault, string ModelID, string Keyword, int PageSize, int PageNum, enColModelScenario SortColumn, bool SortAscending)
        {
            return Query(new[] { Key("ShareTypeID", Share_Type_ID), Key("UserID", UserID), Flag("IsDefault", IsDefault), Eq("ModelID", ModelID), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
