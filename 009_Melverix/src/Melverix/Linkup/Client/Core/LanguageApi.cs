/*
 * Wraps the single Language endpoint that lists customer interface languages, sending
 * GetListDataArgs as the JSON body through the shared request service.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    public class LanguageApi : ApiBase
    {
        public LanguageApi()
        {
        }

        /// <summary>
        /// 获取客户界面语言列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<CustomerUILanguageOutDto>> GetCustomerUILanguageList(GetListDataArgs args)
        {
            // Sent as POST like every wrapper call, even though it only reads.
            ApiRequestArgs request = new ApiRequestArgs("Language/getCustomerUILanguageList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<CustomerUILanguageOutDto>>(request);
        }
    }
}
