/*
 * Holds a fixed user message shown after data is restored to defaults.
 */
namespace Melverix.Linkup.Client.Core
{
    public class Consts
    {
        /// <summary>
        /// 恢复默认数据完毕的消息提示
        /// </summary>
        public const string SetDefaultDataMessage = "您的数据已恢复默认，如果需要保存，请点击“保存”或“确定”按钮，否则点击“取消”或者关闭窗口。";
    }
}
