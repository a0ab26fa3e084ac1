namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// Arguments for translating Content from the From language into the To language.
    /// </summary>
    public class TranslateArgs {

        /// <summary>
        /// 要翻译的内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 原始语言
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// 目标语言
        /// </summary>
        public string To { get; set; }

    }
}
