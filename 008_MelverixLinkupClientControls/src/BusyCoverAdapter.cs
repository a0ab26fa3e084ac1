/*
 * Holds one private BusyCover and lets callers show it over any Grid. Setting Grid moves the cover
 * into that grid, spanning all rows and columns at the top z-order. IsBusy is copied onto the
 * cover whenever it changes, and ShowLoading sets text and animation before turning it on. The
 * brush, text and layout properties are plain pass-throughs to the cover rather than dependency
 * properties, so they cannot be binding targets. When the cover's visibility flips, the adapter
 * raises Showed or Hid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// BusyCover的适用的使用者，相当于一个适配器，方便各种场景下的使用
    /// </summary>
    public class BusyCoverAdapter : DependencyObject
    {
        /// <summary>
        /// 要应用到的布局组件
        /// </summary>
        public Grid Grid
        {
            get { return (Grid)GetValue(GridProperty); }
            set { SetValue(GridProperty, value); }
        }

        /// <summary>
        /// Changing Grid moves the cover from its previous grid to the new one, since WPF throws
        /// if an element is added while it still has another parent.
        /// </summary>
        public static readonly DependencyProperty GridProperty =
            DependencyProperty.Register("Grid", typeof(Grid), typeof(BusyCoverAdapter), new PropertyMetadata(null, OnGridPropertyChanged));

        /// <summary>
        /// 是否显示/隐藏
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Default false; each change runs ApplyIsBusy, which mirrors the value onto the cover.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyCoverAdapter), new PropertyMetadata(false, OnIsBusyPropertyChanged));

        /// <summary>
        /// 继承BusyCover的 MaskerBackgroundBrush = ContainerBackground
        /// </summary>
        public Brush MaskerBackgroundBrush
        {
            // The value is stored on the cover, not on the adapter, so reading it returns whatever
            // the cover currently holds.
            get => _busyCover.MaskerBackgroundBrush;
            set => _busyCover.MaskerBackgroundBrush = value;
        }

        /// <summary>
        /// 继承BusyCover的 BackgroundBrush = BackgroundBrush
        /// </summary>
        public Brush BackgroundBrush
        {
            get => _busyCover.BackgroundBrush;
            set => _busyCover.BackgroundBrush = value;
        }

        /// <summary>
        /// 继承BusyCover的 Text = ContainerText
        /// </summary>
        public string Text
        {
            get => _busyCover.Text;
            set => _busyCover.Text = value;
        }

        /// <summary>
        /// 继承BusyCover的 Animation
        /// </summary>
        public bool Animation
        {
            get => _busyCover.Animation;
            set => _busyCover.Animation=value;
        }

        /// <summary>
        /// 继承BusyCover的 ShadowEffect
        /// </summary>
        public bool ShadowEffect
        {
            get => _busyCover.ShadowEffect;
            set => _busyCover.ShadowEffect = value;
        }

        /// <summary>
        /// 继承BusyCover的 ContainerBorderThickness
        /// </summary>
        public Thickness ContainerBorderThickness
        {
            get => _busyCover.ContainerBorderThickness;
            set => _busyCover.ContainerBorderThickness = value;
        }

        /// <summary>
        /// 继承BusyCover的 ChildContent
        /// </summary>
        public UIElement ChildContent
        {
            get => _busyCover.ChildContent;
            set => _busyCover.ChildContent = value;
        }

        #region 构造方法和参数

        /// <summary>
        /// One cover per adapter, created with it and reused across every Grid assignment.
        /// </summary>
        private readonly BusyCover _busyCover = new BusyCover();

        public BusyCoverAdapter()
        {
            // The grid constructor chains here through this(), so the handler is attached before
            // Grid is set and the cover is placed.
            _busyCover.IsVisibleChanged += BusyCover_IsVisibleChanged;
        }

        public BusyCoverAdapter(Grid grid) : this()
        {
            // Setting a non-null grid raises the Grid change callback, which places the cover;
            // passing null changes nothing because null is already the default.
            Grid = grid;
        }

        #endregion

        #region Events

        private void BusyCover_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsVisible also depends on the cover being in a displayed tree, so moving it into or
            // out of a grid can raise these events as well as IsBusy changes.
            if (_busyCover.IsVisible)
            {
                Showed?.Invoke(this, new EventArgs());
            }
            else
            {
                Hid?.Invoke(this, new EventArgs());
            }
        }

        public event EventHandler Hid;
        public event EventHandler Showed;

        #endregion

        #region 属性变更处理

        private static void OnGridPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered on this type, so d is the adapter that owns the change.
            if (d is BusyCoverAdapter adapter)
            {
                adapter.ApplyGrid();
            }
        }

        private static void OnIsBusyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BusyCoverAdapter adapter)
            {
                adapter.ApplyIsBusy();
            }
        }

        #endregion

        #region 方法


        /// <summary>
        /// 显示带文字动画的遮罩层，调用前确保当前组件依赖属性IsBusy==false
        /// </summary>
        public void ShowLoading(string text)
        {
            // Sets the adapter's IsBusy to true, which ApplyIsBusy copies to the cover; callers
            // keep IsBusy false beforehand as noted above so the change is raised.
            _busyCover.Animation = true;
            _busyCover.Text = text;
            // Clears any custom child so the text and animation are what the cover shows.
            _busyCover.ChildContent = null;
            IsBusy = true;
            // Copies the flag even when IsBusy was already true and no change callback ran.
            ApplyIsBusy();
        }

        public void ShowLoading()
        {
            // Uses the cover's own default text.
            ShowLoading(BusyCover.DefaultText);
        }

        /// <summary>
        /// 应用IsBusy到当前组件
        /// </summary>
        private void ApplyIsBusy()
        {
            _busyCover.IsBusy = IsBusy;
        }

        /// <summary>
        /// 将遮罩层添加到Grid布局中
        /// </summary>
        private void ApplyGrid()
        {
            (_busyCover.Parent as Panel)?.Children.Remove(_busyCover);

            // A null Grid leaves the cover detached after its removal from the old parent.
            if (Grid is not Grid grid)
            {
                return;
            }

            grid.Children.Add(_busyCover);

            // The cover keeps row and column 0, so a span equal to the definition count covers the
            // whole grid; for example, 3 rows gives RowSpan 3. With no definitions the grid has
            // one implicit row, and the default span of 1 already covers it.
            if (grid.RowDefinitions.Count > 0)
            {
                Grid.SetRowSpan(_busyCover, grid.RowDefinitions.Count);
            }

            if (grid.ColumnDefinitions.Count > 0)
            {
                Grid.SetColumnSpan(_busyCover, grid.ColumnDefinitions.Count);
            }

            //遮罩层的zIndex=int.MaxValue，保证显示在最上层
            Panel.SetZIndex(_busyCover, int.MaxValue);
        }

        #endregion
    }
}
