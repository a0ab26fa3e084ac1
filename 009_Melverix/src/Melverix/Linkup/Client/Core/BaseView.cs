using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Base for views shown in the Shell's tab regions, which need IView.
    /// </summary>
    public abstract class BaseView : UserControl, IView
    {
        public abstract string Caption { get; }

        public abstract ViewSetting Setting { get; }

        public abstract void Active();
    }
}
