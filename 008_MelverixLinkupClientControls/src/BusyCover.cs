/*
 * A WPF overlay control that shows a busy indicator while IsBusy is true and collapses itself
 * otherwise. Its look is set through dependency properties: a mask brush, a background brush, a
 * message text, spinner and shadow switches, a container border thickness and an optional custom
 * element in ChildContent. The constructor loads the component and then sets IsBusy to false, so
 * every instance starts hidden until a caller sets IsBusy to true.
 */
using Melverix.Linkup.Client.Controls.ViewModel;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Languages;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;


namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// BusyCover.xaml 的交互逻辑
    /// </summary>
    public partial class BusyCover : UserControl
    {
        /// <summary>
        /// Backing store for IsBusy, kept apart from Visibility: if Visibility is changed directly
        /// elsewhere, IsBusy still reports the last value assigned to it.
        /// </summary>
        bool _IsBusy;

        /// <summary>
        /// Reads the localized text from the current shell language on each call. TextProperty uses
        /// it only once, when its static field is initialized, so a later language switch does not
        /// change the registered default.
        /// </summary>
        public static string DefaultText
        {
            get { return ShellLanguage.Current.Controls_BusyCover_DefaultText; }
        }

        /// <summary>
        /// A plain CLR property rather than a dependency property. Setting it maps true to Visible
        /// and false to Collapsed, so the hidden overlay takes no layout space. It cannot be the
        /// target of a data binding and raises no change notification.
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                _IsBusy = value;
                if (_IsBusy)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 遮盖层背景颜色 => MaskerBackgroundBrush
        /// </summary>
        public Brush MaskerBackgroundBrush
        {
            // Defaults to fully transparent white (alpha 0), so unless it is set, the mask adds no
            // visible tint.
            get { return (Brush)GetValue(MaskerBackgroundBrushProperty); }
            set { SetValue(MaskerBackgroundBrushProperty, value); }
        }

        /// <summary>
        /// 遮盖层背景色
        /// </summary>
        public static readonly DependencyProperty MaskerBackgroundBrushProperty =
           DependencyProperty.Register("MaskerBackgroundBrush", typeof(Brush), typeof(BusyCover), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0, 255, 255, 255))));

        /// <summary>
        /// 背景色
        /// </summary>
        public Brush BackgroundBrush
        {
            // Defaults to opaque white (alpha 255).
            get { return (Brush)GetValue(BackgroundBrushProperty); }
            set { SetValue(BackgroundBrushProperty, value); }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public static readonly DependencyProperty BackgroundBrushProperty =
           DependencyProperty.Register("BackgroundBrush", typeof(Brush), typeof(BusyCover), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 255, 255, 255))));

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(BusyCover), new PropertyMetadata(DefaultText));

        /// <summary>
        /// 动画（转圈）是否启用。
        /// </summary>
        public bool Animation
        {
            get { return (bool)GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }

        /// <summary>
        /// 动画（转圈）是否启用
        /// </summary>
        public readonly static DependencyProperty AnimationProperty =
            DependencyProperty.Register("Animation", typeof(bool), typeof(BusyCover), new PropertyMetadata(true));

        /// <summary>
        /// 是否启用阴影边框
        /// </summary>
        public bool ShadowEffect
        {
            get { return (bool)GetValue(ShadowEffectProperty); }
            set { SetValue(ShadowEffectProperty, value); }
        }

        /// <summary>
        /// 是否启用阴影边框
        /// </summary>
        public readonly static DependencyProperty ShadowEffectProperty =
            DependencyProperty.Register("ShadowEffect", typeof(bool), typeof(BusyCover), new PropertyMetadata(true));

        /// <summary>
        /// 容器边框线宽（中间区域的边框）
        /// </summary>
        public Thickness ContainerBorderThickness
        {
            get { return (Thickness)GetValue(ContainerBorderThicknessProperty); }
            set { SetValue(ContainerBorderThicknessProperty, value); }
        }

        /// <summary>
        /// 容器边框线宽（中间区域的边框）
        /// </summary>
        public readonly static DependencyProperty ContainerBorderThicknessProperty =
            DependencyProperty.Register("ContainerBorderThickness", typeof(Thickness), typeof(BusyCover), new PropertyMetadata(new Thickness(1)));

        /// <summary>
        /// True exactly when ChildContent holds a non-null element; reachable only inside this
        /// assembly.
        /// </summary>
        internal bool HasChildContent
        {
            get { return this.ChildContent != null; }
        }

        /// <summary>
        /// 自定义的内容
        /// </summary>
        public UIElement ChildContent
        {
            get { return (UIElement)GetValue(ChildContentProperty); }
            set { SetValue(ChildContentProperty, value); }
        }

        /// <summary>
        /// Defaults to null, which makes HasChildContent false.
        /// </summary>
        public readonly static DependencyProperty ChildContentProperty =
            DependencyProperty.Register("ChildContent", typeof(UIElement), typeof(BusyCover), new PropertyMetadata(null));

        public BusyCover()
        {
            InitializeComponent();
            IsBusy = false;
        }

        private void busyCover_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
