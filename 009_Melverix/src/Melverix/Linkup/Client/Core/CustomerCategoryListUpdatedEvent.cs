using Prism.Events;



namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户分类列表发生了更改
    /// </summary>
    public class CustomerCategoryListUpdatedEvent : PubSubEvent<CustomerCategoryListUpdatedEventArgs>
    {
    }

    /// <summary>
    ///  客户分类列表发生了更改
    /// </summary>
    public class CustomerCategoryListUpdatedEventArgs
    {
    }
}
