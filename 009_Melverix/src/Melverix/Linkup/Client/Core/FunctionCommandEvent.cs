using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户端功能项被调用时产生的事件对象
    /// </summary>
    public class FunctionCommandEvent : PubSubEvent<FunctionCommandEventArgs>
    {
    }

    /// <summary>
    /// 客户端功能项被调用时产生的事件对象的参数
    /// </summary>
    public class FunctionCommandEventArgs
    {
        /// <summary>
        /// 功能名
        /// </summary>
        public string Function { get; set; }
        /// <summary>
        /// 功能参数
        /// </summary>
        public string Args { get; set; }

        /// <summary>
        /// 初始化 <see cref="FunctionCommandEventArgs"/> 类的新实例
        /// </summary>
        public FunctionCommandEventArgs(string function, string args)
        {
            // Both values are kept as plain strings; parsing Args is left to whoever handles
            // Function.
            Function = function;
            Args = args;
        }
    }
}
