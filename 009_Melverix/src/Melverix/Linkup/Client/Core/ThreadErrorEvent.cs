using System;
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 线程发生错误时触发的事件
    /// </summary>
    public class ThreadErrorEvent : PubSubEvent<ThreadErrorEventArgs>
    {
    }

    /// <summary>
    /// 线程发生错误使产生错误时触发的事件的参数
    /// </summary>
    public class ThreadErrorEventArgs
    {
        /// <summary>
        /// 获取或设置发生错误的线程的异常对象
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// 初始化一个新实例
        /// </summary>
        /// <param name="ex">线程发生错误的异常对象</param>
        public ThreadErrorEventArgs(Exception ex)
        {
            // The exception is passed on as is and may be null.
            Exception = ex;
        }
    }
}
