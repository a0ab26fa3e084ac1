namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// A customer UI language the server supports: its code (for example "zh-CN") and name.
    /// </summary>
    public class CustomerUILanguage
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
