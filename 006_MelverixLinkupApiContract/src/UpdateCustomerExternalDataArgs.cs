namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 更新客户的 外部名称 和 外部数据
    /// </summary>
    public class UpdateCustomerExternalDataArgs
    {
        /// <summary>
        /// loginToCustomer 时提供的外部业务系统标识
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// 外部业务系统提供的 通用名称，与 ExternalData，二选一，如提供，则替换对应的属性
        /// </summary>
        public string ExternalName { get; set; }

        /// <summary>
        /// 外部业务系统提供的 通用数据，与 ExternalName，二选一，如提供，则替换对应的属性
        /// </summary>
        public string ExternalData { get; set; }
    }
}
