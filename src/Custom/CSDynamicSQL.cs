/*
 * Passes raw SQL and a row-mapping callback through to CDADynamicSQL, creating a new data-access
 * object for each call and returning whatever the callback builds from the CSafeDataReader.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using Welravia.Web.Utils;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Base.Business.Entities;
using Base.Data.DataAccess.Custom;

namespace Base.Business.Service.Custom
{
    [Serializable()]
    public class CSDynamicSQL
    {
        public virtual T ExecuteSQL<T>(int AuthUserID, string SQL, Func<CSafeDataReader, T> PopulateFn)
        {
            CDADynamicSQL dataService = new CDADynamicSQL();
            var obj = dataService.ExecuteSQL<T>(AuthUserID, SQL, PopulateFn);
            return obj;
        }
        
        /// <summary>
        /// NumItems is passed by ref straight to the data layer, so whatever count it sets there
        /// comes back to the caller; the search, filter, paging and sort arguments are forwarded
        /// unchanged.
        /// </summary>
        public virtual T ExecuteParamSQL<T>(int AuthUserID, string SQL, string ParamSearch, string ParamFilterID, int SortColumn, bool SortAscending, int PageSize, int PageNum, ref int NumItems, Func<CSafeDataReader, T> PopulateFn)
        {
            CDADynamicSQL dataService = new CDADynamicSQL();
            var obj = dataService.ExecuteParamSQL<T>(AuthUserID, SQL, ParamSearch, ParamFilterID, SortColumn, SortAscending, PageSize, PageNum, ref NumItems, PopulateFn);
            return obj;
        }
    }
}
