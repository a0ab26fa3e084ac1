using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 客户的重要等级列表发生了更改
    /// </summary>
    public class CustomerImportentLevelListUpdatedEvent : PubSubEvent<CustomerImportentLevelListUpdatedEventArgs>
    {
    }

    /// <summary>
    /// 客户的重要等级列表发生了更改
    /// </summary>
    public class CustomerImportentLevelListUpdatedEventArgs
    {
    }
}
