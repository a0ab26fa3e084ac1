/*
 * Base for bindable models: it holds a Guid Id and raises PropertyChanged for a named property,
 * taking the calling member's name when no name is passed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 属性改变事件类
/// </summary>
public class BaseModel : INotifyPropertyChanged
{
    public Guid Id { get; set; }

    /// <summary>
    /// 属性改变事件
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// 发送属性改变事件
    /// </summary>
    /// <param name="propertyName">属性名</param>
    public void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // Raising is skipped when no handler is attached.
        if (this.PropertyChanged != null)
        {
            this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
