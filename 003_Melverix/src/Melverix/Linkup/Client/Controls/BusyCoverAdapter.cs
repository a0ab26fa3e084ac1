using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// <code>
    ///public partial class WindowMy : Window
    ///{
    ///    BusyCoverAdapter AdapterMain;
    ///    public WindowMy()
    ///    {
    ///        InitializeComponent();
    ///        AdapterMain = new BusyCoverAdapter() { Grid = GridContainer };
    ///        /// 各种属性请清参考: <see cref="BusyCover"/> 为 Grid 绑定 IsBusy 属性, 指示加载中.
    ///        /// 若 Grid 为 null, 调用构造函数传入 new Grid() 或先FindName, 或在 UserControl.Loaded 中构造 Adapter 并传入.
    ///        /// <para>BusyCover 开放了属性 ChildContent 作为加载中显示的附加内容.</para>
    ///    }
    ///}
    ///</code>
    /// </summary>
    public class BusyCoverAdapter : DependencyObject
    {
        /// <summary>
        /// Each adapter owns exactly one cover; the wrapper properties below read and write it
        /// directly, so they work before any Grid is assigned.
        /// </summary>
        BusyCover BusyCoverMain = new BusyCover();

        /// <summary>
        /// Any change of Grid, including the initial assignment, calls SetProperties, which adds
        /// the same cover to the new grid.
        /// </summary>
        public static readonly DependencyProperty GridProperty =
            DependencyProperty.Register("power", typeof(Grid), typeof(BusyCoverAdapter), new PropertyMetadata(null, PropChanged));
        public Grid Grid
        {
            get { return (Grid)GetValue(GridProperty); }
            set { SetValue(GridProperty, value); }
        }

        /// <summary>
        /// Bindable mirror of BusyCover.IsBusy, which is not a dependency property; each change is
        /// pushed to the cover by IsBusyPropChanged.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("趭堇襓邀嵟广祣挚射峁旙挾沗濍澙枿愴闙荱缃虁罶沼旰昡笑朵嘸嵂暔篯耉欥欞欃砽", typeof(bool), typeof(BusyCoverAdapter), new PropertyMetadata(false, IsBusyPropChanged));
        /// <summary>
        /// 开始加载? <see cref="BusyCover.IsBusy"/>
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// 遮罩层背景色, 覆盖整个 Grid <see cref="DependencyProperty"/><see cref="BusyCover.MaskerBackgroundBrush"/>
        /// </summary>
        public System.Windows.Media.Brush MaskerBackgroundBrush
        {
            get { return BusyCoverMain.MaskerBackgroundBrush; }
            set { BusyCoverMain.MaskerBackgroundBrush = value; }
        }

        /// <summary>
        /// 圆角矩形背景色 <see cref="DependencyProperty"/><see cref="BusyCover.BackgroundBrush"/>
        /// </summary>
        public System.Windows.Media.Brush BackgroundBrush
        {
            get { return BusyCoverMain.BackgroundBrush; }
            set { BusyCoverMain.BackgroundBrush = value; }
        }

        /// <summary>
        /// 文字 <see cref="DependencyProperty"/><see cref="BusyCover.Text"/>
        /// </summary>
        public string Text
        {
            get { return BusyCoverMain.Text; }
            set { BusyCoverMain.Text = value; }
        }

        /// <summary>
        /// 是否显示动画. 设置 <see langword="false"/> 可大幅降低性能占用 <see cref="DependencyProperty"/><see cref="BusyCover.Animation"/>
        /// </summary>
        public bool Animation
        {
            get { return BusyCoverMain.Animation; }
            set { BusyCoverMain.Animation = value; }
        }

        /// <summary>
        /// 是否显示阴影 <see cref="DependencyProperty"/><see cref="BusyCover.ShadowEffect"/>
        /// </summary>
        public bool ShadowEffect
        {
            get { return BusyCoverMain.ShadowEffect; }
            set { BusyCoverMain.ShadowEffect = value; }
        }

        /// <summary>
        /// 区域边框大小 <see cref="DependencyProperty"/><see cref="BusyCover.ContainerBorderThickness"/>
        /// </summary>
        public Thickness ContainerBorderThickness
        {
            get { return BusyCoverMain.ContainerBorderThickness; }
            set { BusyCoverMain.ContainerBorderThickness = value; }
        }

        /// <summary>
        /// 在加载中额外附加显示的内容 <see cref="DependencyProperty"/><see cref="BusyCover.ChildContent"/>
        /// </summary>
        public UIElement ChildContent
        {
            get { return BusyCoverMain.ChildContent; }
            set { BusyCoverMain.ChildContent = value; }
        }


        public BusyCoverAdapter()
        {
        }

        /// <summary>
        /// Assigning Grid here attaches the cover at once; with the parameterless constructor
        /// nothing is attached until Grid is set.
        /// </summary>
        public BusyCoverAdapter(Grid grid)
        {
            Grid = grid;
        }

        static void PropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BusyCoverAdapter Adapter)
                Adapter.SetProperties();
        }
        static void IsBusyPropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BusyCoverAdapter Adapter)
                Adapter.SetIsBusy();
        }
        void SetIsBusy()
        {
            BusyCoverMain.IsBusy = IsBusy;
        }


        /// <summary>
        /// A null Grid does nothing, so clearing the property does not detach the cover from a
        /// previous grid.
        /// </summary>
        void SetProperties()
        {
            if (Grid is Grid grid)
            {
                // Added last and therefore drawn above earlier children even before the ZIndex
                // below is applied.
                if (System.Windows.Media.VisualTreeHelper.GetParent(BusyCoverMain) is Panel oldPanel)
                    oldPanel.Children.Remove(BusyCoverMain);
                grid.Children.Add(BusyCoverMain);
                // With no row or column definitions the grid has a single cell, so the default
                // span of 1 already covers it. For example, 3 rows give a RowSpan of 3 from row 0.
                if (grid.RowDefinitions.Count > 0)
                {
                    Grid.SetRowSpan(BusyCoverMain, grid.RowDefinitions.Count); // 覆盖整个 Grid.
                }
                if (grid.ColumnDefinitions.Count > 0)
                {
                    Grid.SetColumnSpan(BusyCoverMain, grid.ColumnDefinitions.Count);
                }
                // int.MaxValue keeps the cover above every sibling, whatever ZIndex those siblings
                // are given.
                Panel.SetZIndex(BusyCoverMain, int.MaxValue); // 面向最前
            }
        }
    }
}
