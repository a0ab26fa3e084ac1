using System;

namespace Melverix.Linkup.Client.Core;
/// <summary>
/// 初始化 Codon
/// </summary>
public class InitializeCodon
{
    /// <summary>
    /// 获取或设置 名称
    /// </summary>
    public string Name { get;private set; }

    /// <summary>
    /// 获取或设置 要执行的操作
    /// </summary>
    public Action Action { get; set; }

    /// <summary>
    /// 获取或设置 是否完成
    /// </summary>
    public bool IsComplete { get; private set; }

    /// <summary>
    /// 获取或设置 是否成功
    /// </summary>
    public bool Success { get; set; }

    /// <summary>
    /// 获取或设置 完成后的提示消息
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Name can only be set here. Success and Message are left for the step to fill in before it
    /// calls Complete.
    /// </summary>
    public InitializeCodon(string name)
    {
        this.Name = name;
    }

    /// <summary>
    /// 标记运行完成
    /// </summary>
    public void Complete()
    {
        // IsComplete is set before the event fires, so handlers already see the codon as finished.
        // Calling Complete again raises the event again.
        this.IsComplete = true;
        if (this.IsComplete && this.OnComplete != null)
        {
            this.OnComplete.Invoke(this, new EventArgs());
        }
    }

    /// <summary>
    /// 完成时
    /// </summary>
    public event EventHandler OnComplete;
}
