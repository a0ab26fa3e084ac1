namespace Melverix.Linkup.ApiContract {
    /// <summary>
    /// 翻译结果
    /// </summary>
    public class TranslateResult {
        /// <summary>
        /// 翻译内容
        /// </summary>
        public string Content { get; set; }

    }
}
