namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 语言值 字典项
    /// </summary>
    public class LanguageValueItemDto
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

    }
}
