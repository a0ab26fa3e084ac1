namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 语言 摘要
    /// </summary>
    public class LanguageSimplifiedDto
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
    }
}
