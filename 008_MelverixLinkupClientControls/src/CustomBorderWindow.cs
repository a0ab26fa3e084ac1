/*
 * Provides a WPF window whose caption, border and caption buttons come from a control template
 * instead of the system frame. OnApplyTemplate pulls named parts out of the template, and the
 * private part properties wire their mouse and click handlers. The Show*Button dependency
 * properties feed SetButtonStyle, which changes the system menu and ResizeMode. SetButtonStyle
 * needs a native handle, so it runs on Loaded and again whenever a button property changes. Once
 * the handle exists, WndProc is hooked to answer non-client hit tests, so the window can still be
 * resized from its edges and corners.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;

namespace Melverix.Linkup.Client.Controls
{
    public class CustomBorderWindow : Window
    {
        /// <summary>
        /// Message id that WndProc answers; the Ht* values below are the results WndProc returns
        /// for it, each naming the edge or corner the pointer is over.
        /// </summary>
        private const int WmNcHitTest = 132;
        private const int HtLeft = 10;
        private const int HtRight = 11;
        private const int HtTop = 12;
        private const int HtTopLeft = 13;
        private const int HtTopRight = 14;
        private const int HtBottom = 15;
        private const int HtBottomLeft = 16;
        private const int HtBottomRight = 17;

        /// <summary>
        /// Template parts filled by OnApplyTemplate; each may be null when the template lacks that
        /// named part or it has another type.
        /// </summary>
        private Border? titleBorder;
        private Border? popupBorder;
        private Button? minButton;
        private Button? maxButton;
        private Button? closeButton;
        private AdornerDecorator? contentDecorator;

        /// <summary>
        /// The setter unhooks the drag handler from the previous border before hooking the new one,
        /// so re-applying the template never leaves a handler on a discarded border or subscribes
        /// twice. With ShowCaption false the new border gets height 0. ShowCaption has no change
        /// callback, so this is checked only when the template is applied.
        /// </summary>
        private Border DefaultTitleBorder
        {
            get
            {
                return titleBorder;
            }
            set
            {
                Border? oldBorder = this.titleBorder;
                if (oldBorder is not null)
                {
                    this.titleBorder = null;
                    ((Border)oldBorder).MouseLeftButtonDown -= TitleBorderMouseDown;
                }
                if (value is not null)
                {
                    this.titleBorder = value;
                    ((Border)value).MouseLeftButtonDown += TitleBorderMouseDown;
                    if (ShowCaption == false)
                    {
                        ((Border)value).Height = 0;
                    }
                }
            }
        }
        /// <summary>
        /// When ShowCaption is false the popup border loses its thickness; like the title border
        /// height, this is read only when the template is applied.
        /// </summary>
        private Border DefaultPopupBorder
        {
            get
            {
                return popupBorder;
            }
            set
            {
                popupBorder = value;
                if (ShowCaption == false)
                {
                    popupBorder.BorderThickness = new Thickness(0);
                }
            }
        }
        /// <summary>
        /// Same detach-then-attach pattern as the title border, here for the maximize click; the
        /// min and close buttons below repeat it.
        /// </summary>
        private Button? MaxButton
        {
            get
            {
                return this.maxButton;
            }
            set
            {
                Button? maxButton = this.MaxButton;
                if (maxButton is not null)
                {
                    this.maxButton = null;
                    ((Button)maxButton).Click -= MaxButtonClick;
                }
                if (value is not null)
                {
                    this.maxButton = value;
                    ((Button)value).Click += MaxButtonClick;
                }
            }
        }
        private Button? MinButton
        {
            get
            {
                return this.minButton;
            }
            set
            {
                Button? minButton = this.MinButton;
                if (minButton is not null)
                {
                    this.minButton = null;
                    ((Button)minButton).Click -= MinButtonClick;
                }
                if (value is not null)
                {
                    this.minButton = value;
                    ((Button)value).Click += MinButtonClick;
                }
            }
        }
        private Button? CloseButton
        {
            get
            {
                return this.closeButton;
            }
            set
            {
                Button? closeButton = this.CloseButton;
                if (closeButton is not null)
                {
                    this.closeButton = null;
                    ((Button)closeButton).Click -= CloseButtonClick;
                }
                if (value is not null)
                {
                    this.closeButton = value;
                    ((Button)value).Click += CloseButtonClick;
                }
            }
        }
        /// <summary>
        /// Places the content part in the template grid. With CrossCaption true it starts at row 0
        /// and spans two rows, so content extends into the first row; otherwise it sits in row 1
        /// alone. CrossCaption has no change callback, so this layout is fixed when the template is
        /// applied.
        /// </summary>
        private AdornerDecorator? DefaultContentDecorator
        {
            get
            {
                return contentDecorator;
            }
            set
            {
                contentDecorator = value;
                if (CrossCaption)
                {
                    Grid.SetRow((UIElement)contentDecorator, 0);
                    Grid.SetRowSpan((UIElement)contentDecorator, 2);
                }
                else
                {
                    Grid.SetRow((UIElement)contentDecorator, 1);
                    Grid.SetRowSpan((UIElement)contentDecorator, 1);
                }
            }
        }
        /// <summary>
        /// Set from the PART_GridContent template part; null until OnApplyTemplate runs or when
        /// that part is absent.
        /// </summary>
        public Grid GridContent
        {
            get;
            set;
        }
        public bool ShowCaption
        {
            get
            {
                return (bool)GetValue(ShowCaptionProperty);
            }
            set
            {
                SetValue(ShowCaptionProperty, value);
            }
        }
        public bool CrossCaption
        {
            get
            {
                return (bool)GetValue(CrossCaptionProperty);
            }
            set
            {
                SetValue(CrossCaptionProperty, value);
            }
        }
        public bool ShowTitle
        {
            get
            {
                return (bool)GetValue(ShowTitleProperty);
            }
            set
            {
                SetValue(ShowTitleProperty, value);
            }
        }
        public bool ShowMaxButton
        {
            get
            {
                return (bool)GetValue(ShowMaxButtonProperty);
            }
            set
            {
                SetValue(ShowMaxButtonProperty, value);
            }
        }
        public bool ShowMinButton
        {
            get
            {
                return (bool)GetValue(ShowMinButtonProperty);
            }
            set
            {
                SetValue(ShowMinButtonProperty, value);
            }
        }
        public bool ShowCloseButton
        {
            get
            {
                return (bool)GetValue(ShowCloseButtonProperty);
            }
            set
            {
                SetValue(ShowCloseButtonProperty, value);
            }
        }
        public bool HideDefaultBorder
        {
            get
            {
                return (bool)GetValue(HideDefaultBorderProperty);
            }
            set
            {
                SetValue(HideDefaultBorderProperty, value);
            }
        }
        /// <summary>
        /// Created in WindowLoaded, so it is null until the window has loaded.
        /// </summary>
        protected WindowAnimation? Animation
        {
            get;
            set;
        }
        /// <summary>
        /// DefaultStyleKey makes the theme style, and with it the template, be looked up for this
        /// type rather than for Window. Loaded is hooked because SetButtonStyle needs a native
        /// handle, which does not exist yet here.
        /// </summary>
        public CustomBorderWindow()
        {
            DefaultStyleKey = typeof(CustomBorderWindow);
            Loaded += WindowLoaded;
        }

        /// <summary>
        /// Runs on each Show*Button change. Before the window has a handle SetButtonStyle does
        /// nothing, and WindowLoaded repeats it later.
        /// </summary>
        private static void OnButtonVisibilityChanged(DependencyObject? d, DependencyPropertyChangedEventArgs e)
        {
            CustomBorderWindow customBorderWindow = (CustomBorderWindow)d;
            customBorderWindow.SetButtonStyle();
        }
        /// <summary>
        /// Switches between the template-drawn frame and the system one. Hiding the default border
        /// turns on transparency, forces the caption on and removes the system chrome. Clearing it
        /// restores a single system border and turns the custom caption off. WPF only lets
        /// AllowsTransparency change before the window is shown, so this property must be set
        /// before then.
        /// </summary>
        private static void OnHideDefaultBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CustomBorderWindow customBorderWindow = (CustomBorderWindow)d;
            if (customBorderWindow.HideDefaultBorder)
            {
                customBorderWindow.AllowsTransparency = true;
                customBorderWindow.ShowCaption = true;
                customBorderWindow.WindowStyle = WindowStyle.None;
            }
            else
            {
                customBorderWindow.AllowsTransparency = false;
                customBorderWindow.ShowCaption = false;
                customBorderWindow.WindowStyle = WindowStyle.SingleBorderWindow;
            }
        }
        /// <summary>
        /// Runs after the handle exists, so the system-menu and resize settings take effect here
        /// even if the Show* properties were set earlier.
        /// </summary>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            SetButtonStyle();
            Animation = new WindowAnimation(this);
        }
        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void MaxButtonClick(object sender, RoutedEventArgs e)
        {
            Maximize();
        }
        private void MinButtonClick(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// A double-click toggles maximize only when the max button is shown. Any other press,
        /// including a double-click with ShowMaxButton false, releases mouse capture and then sends
        /// the fixed message to this window's native handle. The cast assumes the window already
        /// has an HwndSource.
        /// </summary>
        private void TitleBorderMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2 && ShowMaxButton)
            {
                Maximize();
            }
            else
            {
                ReleaseCapture();
                SendMessage(((HwndSource)PresentationSource.FromVisual(this)).Handle, 274, 61458, 0);
            }
        }
        /// <summary>
        /// Toggles between Normal and Maximized. Before maximizing, MaxHeight is capped at the
        /// work-area height plus two system border sizes; a 1040-unit work area with BorderWidth 1
        /// and FixedFrameHorizontalBorderHeight 3 gives 1044. The cap is not cleared when
        /// restoring, so it also bounds the normal-state height.
        /// </summary>
        private void Maximize()
        {
            if (WindowState == WindowState.Normal)
            {
                base.MaxHeight = SystemParameters.WorkArea.Height + SystemParameters.BorderWidth + SystemParameters.FixedFrameHorizontalBorderHeight;
                WindowState = WindowState.Maximized;
            }
            else
            {
                WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// Does nothing until the window has an HwndSource. The system-menu item gets flag 2 when
        /// the close button is hidden and flag 0 when it is shown; both calls are skipped if no
        /// menu handle comes back.
        /// </summary>
        private void SetButtonStyle()
        {
            if (PresentationSource.FromVisual(this) is HwndSource hwndSource)
            {
                IntPtr systemMenu = GetSystemMenu(hwndSource.Handle, bRevert: false);
                if (!ShowCloseButton)
                {
                    if (systemMenu != IntPtr.Zero)
                    {
                        EnableMenuItem(systemMenu, 61536u, 2u);
                    }
                }
                else if (systemMenu != IntPtr.Zero)
                {
                    EnableMenuItem(systemMenu, 61536u, 0u);
                }
                // The three checks run in order and later ones win. ShowMaxButton true always ends
                // in CanResize. With it false, ShowMinButton true gives CanMinimize and false
                // gives NoResize.
                if (!ShowMaxButton && ShowMinButton)
                {
                    base.ResizeMode = ResizeMode.CanMinimize;
                }
                if (!ShowMinButton)
                {
                    base.ResizeMode = ResizeMode.NoResize;
                }
                if (ShowMaxButton)
                {
                    base.ResizeMode = ResizeMode.CanResize;
                }
            }
        }

        /// <summary>
        /// Parts are looked up with as, so a missing or mistyped part yields null. Each property
        /// setter then rewires its handlers, and all parts are bound before base.OnApplyTemplate
        /// runs.
        /// </summary>
        public override void OnApplyTemplate()
        {
            GridContent = GetTemplateChild("PART_GridContent") as Grid;
            DefaultTitleBorder = GetTemplateChild("PART_TitleBorder") as Border;
            DefaultPopupBorder = GetTemplateChild("PART_PopupBorder") as Border;
            MinButton = GetTemplateChild("PART_MinButton") as Button;
            MaxButton = GetTemplateChild("PART_MaxButton") as Button;
            CloseButton = GetTemplateChild("PART_CloseButton") as Button;
            DefaultContentDecorator = GetTemplateChild("PART_ContentDecorator") as AdornerDecorator;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// The HwndSource exists only once the source is initialized, so this is the earliest point
        /// the message hook can be added.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (PresentationSource.FromVisual(this) is HwndSource hwndSource)
            {
                hwndSource.AddHook(WndProc);
            }
        }

        /// <summary>
        /// Answers non-client hit tests only while the window is Normal. For every other message,
        /// and whenever the window is maximized or minimized, it returns zero and leaves handled
        /// false, so default processing continues.
        /// </summary>
        protected virtual nint WndProc(nint hwnd, int msg, nint wParam, IntPtr lParam, ref bool handled)
        {
            if (msg != WmNcHitTest || WindowState != WindowState.Normal)
            {
                return IntPtr.Zero;
            }

            // Right and bottom edges come from position plus size; for Left 100 and Width 400,
            // right is 500.
            int right = (int)(Left + Width);
            int bottom = (int)(Top + Height);
            // The low 16 bits of lParam hold x and the high bits hold y. Casting the low word to
            // short keeps negative x values, which occur on monitors left of the primary one.
            int x = (short)(lParam.ToInt32() & 0xFFFF);
            int y = lParam.ToInt32() >> 16;

            // Corners are tested first with a 6-unit zone, so they win over edges, which use a
            // 2-unit zone. With right 500, x 497 and y within 6 of the bottom gives HtBottomRight;
            // x 499 with y mid-window gives HtRight.
            int hitTest = 0;
            if (x >= right - 6 && y >= bottom - 6)
            {
                hitTest = HtBottomRight;
            }
            else if (x <= Left + 6 && y <= Top + 6)
            {
                hitTest = HtTopLeft;
            }
            else if (x <= Left + 6 && y >= bottom - 6)
            {
                hitTest = HtBottomLeft;
            }
            else if (x >= right - 6 && y <= Top + 6)
            {
                hitTest = HtTopRight;
            }
            else if (x >= right - 2)
            {
                hitTest = HtRight;
            }
            else if (y >= bottom - 2)
            {
                hitTest = HtBottom;
            }
            else if (x <= Left + 2)
            {
                hitTest = HtLeft;
            }
            else if (y <= Top + 2)
            {
                hitTest = HtTop;
            }

            // Zero means the pointer is in the window body, so the message is left for default
            // handling.
            if (hitTest == 0)
            {
                return IntPtr.Zero;
            }

            // Marking the message handled makes the returned Ht* code the answer, so the system
            // treats that spot as a resizable edge or corner.
            handled = true;
            return new IntPtr(hitTest);
        }

        /// <summary>
        /// Native user32 calls used by the title-bar drag and by SetButtonStyle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern long SendMessage(nint hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
        /// <summary>
        /// ShowCaption, CrossCaption and ShowTitle have no change callback, so this class does not
        /// react when they change after the template is applied.
        /// </summary>
        private static readonly DependencyProperty ShowCaptionProperty = DependencyProperty.Register("ShowCaption", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(false));
        private static readonly DependencyProperty CrossCaptionProperty = DependencyProperty.Register("CrossCaption", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(false));
        private static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register("ShowTitle", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(false));
        /// <summary>
        /// The three button flags default to true and re-run SetButtonStyle when they change.
        /// </summary>
        private static readonly DependencyProperty ShowMaxButtonProperty = DependencyProperty.Register("ShowMaxButton", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(true, OnButtonVisibilityChanged));
        private static readonly DependencyProperty ShowMinButtonProperty = DependencyProperty.Register("ShowMinButton", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(true, OnButtonVisibilityChanged));
        private static readonly DependencyProperty ShowCloseButtonProperty = DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(true, OnButtonVisibilityChanged));
        /// <summary>
        /// Defaults to false, so the system frame stays unless this is set.
        /// </summary>
        private static readonly DependencyProperty HideDefaultBorderProperty = DependencyProperty.Register("HideDefaultBorder", typeof(bool), typeof(CustomBorderWindow), new PropertyMetadata(false, OnHideDefaultBorderChanged));
    }
}
