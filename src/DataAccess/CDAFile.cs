using System;
using Base.Business.Entities;
using Base.Data.DataAccess.Generated;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAFile : CDABase<CEFile, CEFiles>
    {
        public CDAFile() : base("FileID", "FileID") { }

        public CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch)
        {
            return Query(new[] { Flag("IsExternal", IsExternal), Custom("FilterBridgeFileItemID", FilterBridgeFileItemID), Custom("FilterBridgeTypeID", FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Custom("IsExternalLinkSearch", IsExternalLinkSearch) }, null, true, 0, 0);
        }

        public CEFiles GetByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch, enColFile SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Query(new[] { Flag("IsExternal", IsExternal), Custom("FilterBridgeFileItemID", FilterBridgeFileItemID), Custom("FilterBridgeTypeID", FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Custom("IsExternalLinkSearch", IsExternalLinkSearch) }, SortColumn, SortAscending, PageSize, PageNum);
        }

        public CEFile GetByPrimaryKey(int AuthUserID, int File_ID)
        {
            return ByKey(File_ID);
        }

        public CEFiles GetSearchByForeignKey(int AuthUserID, int IsExternal, int FilterBridgeFileItemID, int FilterBridgeTypeID, string SearchExternalMD5, int IsExternalLinkSearch, string Keyword, int PageSize, int PageNum, enColFile SortColumn, bool SortAscending)
        {
            return Query(new[] { Flag("IsExternal", IsExternal), Custom("FilterBridgeFileItemID", FilterBridgeFileItemID), Custom("FilterBridgeTypeID", FilterBridgeTypeID), Like("ExternalMD5", SearchExternalMD5), Custom("IsExternalLinkSearch", IsExternalLinkSearch), Kw(Keyword) }, SortColumn, SortAscending, PageSize, PageNum);
        }
    }
}
