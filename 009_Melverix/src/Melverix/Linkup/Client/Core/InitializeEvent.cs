using Prism.Events;

namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 初始化事件收集类
/// </summary>
public class InitializeEvent : PubSubEvent<InitializeEventArgs>
{

}
