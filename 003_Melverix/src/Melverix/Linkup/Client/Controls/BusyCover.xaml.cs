/*
 * A WPF user control that acts as a busy overlay. Setting IsBusy shows the control or collapses
 * it. Its look comes from dependency properties with defaults: a mask brush, a background brush, a
 * text, an animation flag, a shadow flag, a border thickness and optional child content. The
 * constructor sets IsBusy to false, so a new control starts hidden until a caller marks it busy.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// BusyCover.xaml 的交互逻辑
    /// </summary>
    public partial class BusyCover : UserControl
    {
        public const string DefaultText = "请稍候...";


        /// <summary>
        /// IsBusy is stored in this plain field, not in a dependency property. So IsBusy cannot be
        /// the target of a data binding or style, and it raises no change notification. Callers
        /// must set it in code.
        /// </summary>
        private bool _IsBusy = false;
        /// <summary>
        /// 设置是否忙碌
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                _IsBusy = value;
                // Collapsed is used instead of Hidden, so the idle cover takes no layout space in
                // its parent panel.
                if (_IsBusy)
                {
                    Visibility = Visibility.Visible;
                }
                else
                {
                    Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The default mask brush has alpha 0, so it is fully transparent white and leaves the area
        /// under the cover untinted unless a caller sets another brush.
        /// </summary>
        public static readonly DependencyProperty MaskerBackgroundBrushProperty =
            DependencyProperty.Register("MaskerBackgroundBrush", typeof(Brush), typeof(BusyCover), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(000, 255, 255, 255))));
        public Brush MaskerBackgroundBrush
        {
            get { return (Brush)GetValue(MaskerBackgroundBrushProperty); }
            set { SetValue(MaskerBackgroundBrushProperty, value); }
        }

        /// <summary>
        /// The default background brush is opaque white, with alpha 255.
        /// </summary>
        public static readonly DependencyProperty BackgroundBrushProperty =
            DependencyProperty.Register("BackgroundBrush", typeof(Brush), typeof(BusyCover), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 255, 255, 255))));
        public Brush BackgroundBrush
        {
            get { return (Brush)GetValue(BackgroundBrushProperty); }
            set { SetValue(BackgroundBrushProperty, value); }
        }


        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(BusyCover), new PropertyMetadata(DefaultText));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty AnimationProperty =
            DependencyProperty.Register("Animation", typeof(bool), typeof(BusyCover), new PropertyMetadata(true));
        public bool Animation
        {
            get { return (bool)GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }

        public static readonly DependencyProperty ShadowEffectProperty =
            DependencyProperty.Register("ShadowEffect", typeof(bool), typeof(BusyCover), new PropertyMetadata(true));
        public bool ShadowEffect
        {
            get { return (bool)GetValue(ShadowEffectProperty); }
            set { SetValue(ShadowEffectProperty, value); }
        }

        public static readonly DependencyProperty ContainerBorderThicknessProperty =
            DependencyProperty.Register("ContainerBorderThickness", typeof(Thickness), typeof(BusyCover), new PropertyMetadata(new Thickness(1)));
        public Thickness ContainerBorderThickness
        {
            get { return (Thickness)GetValue(ContainerBorderThicknessProperty); }
            set { SetValue(ContainerBorderThicknessProperty, value); }
        }

        public static readonly DependencyProperty ChildContentProperty =
            DependencyProperty.Register("ChildContent", typeof(UIElement), typeof(BusyCover));
        /// <summary>
        /// This is true whenever ChildContent is non-null, so it changes as soon as ChildContent is
        /// set or cleared.
        /// </summary>
        internal bool HasChildContent
        {
            get { return ChildContent != null; }
        }
        /// <summary>
        /// 子内容, 只有 IsBusy 为 true 时显示
        /// <para>在 Constructor 和 Loaded 之后设置可获得最佳效果</para>
        /// </summary>
        public UIElement ChildContent
        {
            get { return (UIElement)GetValue(ChildContentProperty); }
            set { SetValue(ChildContentProperty, value); }
        }


        public BusyCover()
        {
            InitializeComponent();
            // Going through the IsBusy setter, not just the field, also writes Visibility. This
            // makes the control start Collapsed instead of keeping the default Visible state.
            IsBusy = false;
        }


        void Control_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
