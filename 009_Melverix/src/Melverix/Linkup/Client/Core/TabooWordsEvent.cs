namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 包含消息敏感词事件
    /// </summary>
    public class TabooWordsEvent : Prism.Events.PubSubEvent<TabooWordsEventArgs>
    {
    }

    /// <summary>
    /// 包含消息敏感词事件参数
    /// </summary>
    public class TabooWordsEventArgs
    {
        /// <summary>
        /// Holds the matched words as one string; it stays null when the parameterless constructor
        /// is used.
        /// </summary>
        public string TabooWords { get; set; }

        /// <summary>
        /// 初始化一个新实例
        /// </summary>
        public TabooWordsEventArgs()
        {

        }

        /// <summary>
        /// 初始化一个新实例
        /// </summary>
        /// <param name="tabooWords">敏感词</param>
        public TabooWordsEventArgs(string tabooWords)
        {
            TabooWords = tabooWords;
        }
    }
}
