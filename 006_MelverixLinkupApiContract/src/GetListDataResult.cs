/*
 * Returns one page of list data with its paging info, either as a typed List<T> or as an untyped
 * DataTable.
 */
using System.Collections.Generic;
using System.Data;

namespace Melverix.Linkup.ApiContract
{
    public class GetListDataResult<T>
    {
        public GetListDataResult()
        {
            this.PagingInfo = new ResultPagingInfo();
        }

        public ResultPagingInfo PagingInfo { get; set; }

        /// <summary>
        /// Not initialised, so Data is null until assigned, unlike PagingInfo.
        /// </summary>
        public List<T> Data { get; set; }
    }

    public class GetListDataResult
    {
        public GetListDataResult()
        {
            this.PagingInfo = new ResultPagingInfo();
        }

        public ResultPagingInfo PagingInfo { get; set; }

        public DataTable Data { get; set; }
    }
}
