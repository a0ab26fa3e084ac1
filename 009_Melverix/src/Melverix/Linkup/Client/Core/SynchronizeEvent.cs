using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 系统数据同步事件
    /// </summary>
    public class SynchronizeEvent : PubSubEvent<SynchronizeEventArgs>
    {
    }

    /// <summary>
    /// 表示系统数据同步事件的参数
    /// </summary>
    public class SynchronizeEventArgs
    {
        /// <summary>
        /// 获取正在同步的业务代码
        /// </summary>
        public SynchronizeCodon Codon { get; }
        /// <summary>
        /// 获取表达当前同步进度的最大值
        /// </summary>
        public int ProcessMaxValue { get; }
        /// <summary>
        /// 获取表达当前同步进度的值
        /// </summary>
        public int ProcessValue { get; }

        /// <summary>
        /// 初始化 <see cref="SynchronizeEventArgs"/> 类的新实例
        /// </summary>
        public SynchronizeEventArgs(SynchronizeCodon codon)
        {
            // With this overload both progress values stay 0, so a listener must not divide
            // ProcessValue by ProcessMaxValue without checking for zero.
            Codon = codon;
        }
        /// <summary>
        /// 初始化 <see cref="SynchronizeEventArgs"/> 类的新实例
        /// </summary>
        public SynchronizeEventArgs(SynchronizeCodon codon, int processMaxValue, int processValue)
        {
            // Nothing checks that processValue lies between 0 and processMaxValue.
            Codon = codon;
            ProcessMaxValue = processMaxValue;
            ProcessValue = processValue;
        }
    }
}
