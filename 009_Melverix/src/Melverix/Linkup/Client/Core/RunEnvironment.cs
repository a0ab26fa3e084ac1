/*
 * Holds process-wide client state in static properties: the Prism container registry and provider,
 * the server-supplied run environment and the host address. It also reports local exceptions to
 * the server. Both CreateClientException overloads share one timestamp, so together they send at
 * most one report per ten seconds. Each report is tagged with the current site code and staff ID
 * when a local context is available.
 */
namespace Melverix.Linkup.Client.Core
{
    using Prism.Ioc;
    using Melverix.Linkup.ApiContract;
    using Melverix.Linkup.Common;
    using Melverix.Linkup.Server.Models.Dto;
    using System;
    using System.Windows;

    /// <summary>
    /// 运行环境
    /// </summary>
    public static class RunEnvironment
    {
        /// <summary>
        /// Time of the last report actually sent. It is null until the first report, which
        /// therefore always goes through.
        /// </summary>
        private static DateTime? lastClientExceptionTime;

        /// <summary>
        /// 重复记录日志（客户端记录服务端异常时，由于系统卡顿等问题与服务端通讯中断，重连后可能把相同的异常再次产生，重复记录日志）
        /// </summary>
        public static bool RepetitionLogging
        {
            get => repetitionLogging;
            set => repetitionLogging = value;
        }
        private static bool repetitionLogging;

        /// <summary>
        /// IOC容器注册器
        /// </summary>
        public static IContainerRegistry ContainerRegistry
        {
            get => containerRegistry;
            set => containerRegistry = value;
        }
        /// <summary>
        /// Both container fields stay null until assigned through their setters.
        /// </summary>
        private static IContainerRegistry containerRegistry;
        /// <summary>
        /// IOC容器提供者
        /// </summary>
        public static IContainerProvider ContainerProvider
        {
            get => containerProvider;
            set => containerProvider = value;
        }

        private static IContainerProvider containerProvider;
        /// <summary>
        /// 运行环境
        /// </summary>
        public static RunEnvironmentDto Environment { get => environment; set => environment = value; }
        private static RunEnvironmentDto environment;

        /// <summary>
        /// 服务器地址（不含协议）
        /// </summary>
        public static string HostAddressWithoutProtocol { get => hostAddressWithoutProtocol; set => hostAddressWithoutProtocol = value; }
        private static string hostAddressWithoutProtocol;

        /// <summary>
        /// 创建客户端异常记录
        /// </summary>
        /// <param name="ex">本地异常</param>
        public static void CreateClientException(Exception ex)
        {
            if (lastClientExceptionTime != null)
            {
                // Dropped reports don't move the timestamp. With a report sent at t=0s, calls at
                // t=5s and t=9s are discarded, and a call at t=10s is sent because 10 is not below
                // 10.
                if ((DateTime.Now - lastClientExceptionTime.Value).TotalSeconds < 10)
                    return;
            }
            lastClientExceptionTime = DateTime.Now;
            var clientException = new ClientExceptionInDto();
            if (ex != null)
            {
                clientException.Message = ex.Message;
                clientException.Detail = ExceptionHelper.GetMessageAndStackTrace(ex);
            }
            else
            {
                // A null exception still produces a report, with a fixed placeholder message and
                // no detail.
                clientException.Message = "未知异常";
            }
            // Site code and staff ID are filled only when the context service and the matching
            // object exist. Otherwise they keep the DTO's defaults.
            if (ServiceUnity.LocalContextService != null)
            {
                if (ServiceUnity.LocalContextService.Site != null)
                    clientException.SiteCode = ServiceUnity.LocalContextService.Site.Code;
                if (ServiceUnity.LocalContextService.Staff != null)
                    clientException.StaffId = ServiceUnity.LocalContextService.StaffId;
            }

            // The result of the send is not checked here, so a failed send still starts a new
            // ten-second window.
            ApiUnity.Instance.Version.CreateClientException(clientException);
        }

        /// <summary>
        /// 创建客户端异常记录
        /// </summary>
        /// <param name="msg">本地异常信息</param>
        public static void CreateClientException(string msg)
        {
            if (lastClientExceptionTime != null)
            {
                if ((DateTime.Now - lastClientExceptionTime.Value).TotalSeconds < 10)
                    return;
            }
            lastClientExceptionTime = DateTime.Now;
            var clientException = new ClientExceptionInDto();
            // Same throttling and context tagging as the exception overload, but the caller's text
            // becomes the message and there is no detail.
            clientException.Message = msg;
            if (ServiceUnity.LocalContextService != null)
            {
                if (ServiceUnity.LocalContextService.Site != null)
                    clientException.SiteCode = ServiceUnity.LocalContextService.Site.Code;
                if (ServiceUnity.LocalContextService.Staff != null)
                    clientException.StaffId = ServiceUnity.LocalContextService.StaffId;
            }
            ApiUnity.Instance.Version.CreateClientException(clientException);
        }
    }
}
