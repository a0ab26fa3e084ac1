/*
 * Wraps the server's LeaveMessage endpoints. Id-based calls pass the Guid in the query string,
 * list and process send their argument as the JSON body, and the count call sends no argument at
 * all. Every call is a POST through the shared ApiRequestService.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class LeaveMessageApi : ApiBase
    {
        public LeaveMessageApi()
        {
        }

        /// <summary>
        /// 获取留言
        /// </summary>
        public ApiRequestResult<LeaveMessageOutDto> GetLeaveMessage(Guid id)
        {
            ApiRequestArgs args = new ApiRequestArgs("LeaveMessage/get");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request<LeaveMessageOutDto>(args);
        }

        /// <summary>
        /// 删除留言
        /// </summary>
        public ApiRequestResult RemoveLeaveMessage(Guid id)
        {
            // Remove passes the id in the query like GetLeaveMessage, but returns no payload.
            ApiRequestArgs args = new ApiRequestArgs("LeaveMessage/remove");
            args.UriParameter.Add("id", id.ToString());
            return this.ApiRequestService.Request(args);
        }

        /// <summary>
        /// 获取留言列表
        /// </summary>
        public ApiRequestResult<GetListDataResult<LeaveMessageOutDto>> GetLeaveMessageList(GetListDataArgs args)
        {
            ApiRequestArgs request = new ApiRequestArgs("LeaveMessage/getList");
            request.Parameter = args;
            return this.ApiRequestService.Request<GetListDataResult<LeaveMessageOutDto>>(request);
        }

        /// <summary>
        /// 处理留言
        /// </summary>
        public ApiRequestResult ProcessLeaveMessage(ProcessLeaveMessageArgs args)
        {
            // ProcessLeaveMessageArgs is the body; the untyped overload returns no payload.
            ApiRequestArgs request = new ApiRequestArgs("LeaveMessage/process");
            request.Parameter = args;
            return this.ApiRequestService.Request(request);
        }

        /// <summary>
        /// 获取未处理的留言数量
        /// </summary>
        public ApiRequestResult<int> GetUnProcessedLeaveMessageCount()
        {
            // Parameter stays null, so the body is the JSON text null. The count is read from
            // NormalResult<int>, and int satisfies the new() constraint.
            ApiRequestArgs request = new ApiRequestArgs("LeaveMessage/getUnProcessedLeaveMessageCount");
            return this.ApiRequestService.Request<int>(request);
        }
    }
}
