namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Plain site record with code and name, no change notification.
    /// </summary>
    public class Site : BaseModel
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
