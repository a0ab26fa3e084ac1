/*
 * Groups the staff-side calls for the run environment, login, logout, context candidates and
 * socket connection details. Each method builds an ApiRequestArgs from a string fetched by number
 * from Resources2.StringLookup. Only Login and ClientSocketDetail attach a parameter object. Each
 * method returns whatever ApiRequestService.Request produces.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.ApiContract;
    using System.Collections.Generic;

    public class StaffContextApi : ApiBase
    {
        public StaffContextApi()
        {
        }

        /// <summary>
        /// 取得运行环境信息
        /// </summary>
        /// <returns></returns>
        public ApiRequestResult<RunEnvironmentDto> GetRunEnvironment()
        {
            var requestArgs = new ApiRequestArgs(Resources2.StringLookup.OvO7wkKGx2(10730));
            // Callers should check Successful before reading NormalResult, since a failed call may
            // leave it null or carry an Exception instead.
            return ApiRequestService.Request<RunEnvironmentDto>(requestArgs);
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="args">登录参数</param>
        /// <returns></returns>
        public ApiRequestResult<StaffLoginResult> Login(StaffLoginArgs args)
        {
            var requestArgs = new ApiRequestArgs(Resources2.StringLookup.OvO7wkKGx2(10794));
            requestArgs.Parameter = args;
            return ApiRequestService.Request<StaffLoginResult>(requestArgs);
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        public ApiRequestResult Logout()
        {
            var requestArgs = new ApiRequestArgs(Resources2.StringLookup.OvO7wkKGx2(10834));
            // Logout calls the non-generic Request and returns the non-generic ApiRequestResult
            // instead of a typed one.
            return ApiRequestService.Request(requestArgs);
        }
        /// <summary>
        /// 获取上下文候选项列表
        /// </summary>
        /// <returns></returns>
        public ApiRequestResult<List<StaffContextDto>> GetStaffContextList()
        {
            var requestArgs = new ApiRequestArgs(Resources2.StringLookup.OvO7wkKGx2(10876));
            return ApiRequestService.Request<List<StaffContextDto>>(requestArgs);
        }
        /// <summary>
        /// 客户端Socket连接详情
        /// </summary>
        /// <param name="args">连接详情</param>
        /// <returns></returns>
        public ApiRequestResult<StaffLoginResult> ClientSocketDetail(ClientSocketDetail args)
        {
            var requestArgs = new ApiRequestArgs(Resources2.StringLookup.OvO7wkKGx2(10944));
            requestArgs.Parameter = args;
            // Sending socket details returns the same StaffLoginResult type as Login.
            return ApiRequestService.Request<StaffLoginResult>(requestArgs);
        }
    }
}
