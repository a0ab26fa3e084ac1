/*
 * Keeps the shell view reference and the event aggregator given at construction. It reports the
 * product version of the running application's entry assembly.
 */
using System.Diagnostics;
using System.Reflection;
using Prism.Events;

namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 用于初始化运行环境的服务
/// </summary>
public class EnvironmentService
{
    private IEventAggregator eventAggregator;

    /// <summary>
    /// 获取或设置 Shell 界面视图
    /// </summary>
    public IShellView ShellView { get; set; }

    public EnvironmentService(IEventAggregator eventAggregator)
    {
        this.eventAggregator = eventAggregator;
    }

    /// <summary>
    /// 获取产品版本
    /// </summary>
    public string GetProductVersion()
    {
        // Reads the version resource of the file the entry assembly was loaded from and returns
        // its ProductVersion string.
        return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
    }

    /// <summary>
    /// 初始化运行环境
    /// </summary>
    public void InitEnvironment()
    {

    }

    private void env_OnComplete(object sender)
    {

    }
}
