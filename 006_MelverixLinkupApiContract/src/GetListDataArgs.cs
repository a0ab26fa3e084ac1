/*
 * Describes a list request as paging info, an OrderBy string and parameters. The untyped form uses
 * a ParametersContainer, the generic form a caller-chosen T.
 */
namespace Melverix.Linkup.ApiContract
{
    public class GetListDataArgs
    {
        public GetListDataArgs()
        {
            this.PagingInfo = new GetPagingInfo();
            this.Parameters = new ParametersContainer();
        }

        public GetPagingInfo PagingInfo { get; set; }

        public string OrderBy { get; set; }

        public ParametersContainer Parameters { get; set; }
    }

    public class GetListDataArgs<T>
    {
        public GetListDataArgs()
        {
            // Only paging is created here; Parameters stays default(T), null for reference types,
            // until assigned.
            this.PagingInfo = new GetPagingInfo();
        }

        public GetPagingInfo PagingInfo { get; set; }

        public string OrderBy { get; set; }

        public T Parameters { get; set; }
    }
}
