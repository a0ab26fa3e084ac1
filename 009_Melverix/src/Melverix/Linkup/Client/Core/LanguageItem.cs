namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 语言项
    /// </summary>
    public class LanguageItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get => name; set => name = value; }
        /// <summary>
        /// Name is the display text and Value the language code carried with it.
        /// </summary>
        private string name;
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get => value; set => this.value = value; }
        private string value;
    }
}
