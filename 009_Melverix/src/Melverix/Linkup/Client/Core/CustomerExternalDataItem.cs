namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户外部数据项
    /// </summary>
    public class CustomerExternalDataItem
    {
        /// <summary>
        /// 数据项Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 数据项值（字符串）
        /// </summary>
        public string Value { get; set; }
    }
}
