/*
 * Wraps the outcome of one API call, holding either an Exception from the call or a NormalResult
 * from the server. Successful and Message are derived from whichever of the two is set, and the
 * exception wins when both are.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.ApiContract;
    using System;

    /// <summary>
    /// Api请求结果
    /// </summary>
    public class ApiRequestResult<T>
    {
        public ApiRequestResult()
        {
        }
        private NormalResult<T> normalResult;

        /// <summary>
        /// 成功
        /// </summary>
        public bool Successful { get { return Exception == null && NormalResult != null && NormalResult.Successful; } }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                // The exception is checked first. If a call set both an Exception and a
                // NormalResult, the exception's text is returned. With neither set, the result is
                // an empty string.
                if (Exception != null)
                {
                    return Exception.Message;
                }
                else if (NormalResult != null)
                {
                    return NormalResult.Message;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 常规结果
        /// </summary>
        public NormalResult<T> NormalResult { get => normalResult; set => normalResult = value; }
        private Exception exception;
        /// <summary>
        /// 异常
        /// </summary>
        public Exception Exception { get => exception; set => exception = value; }
    }
}
