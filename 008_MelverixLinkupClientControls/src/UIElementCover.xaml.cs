/*
 * Lays a semi-transparent overlay holding ChildContent over an entire Grid: setting Grid moves the
 * cover into that grid, spanning every row and column at the top Z order. The cover starts Hidden;
 * Show and Hide toggle Visibility and raise Showed or Hid only when the state actually changes.
 * Show resets DialogResult to false, and SetDialogResult can change it before the cover is hidden.
 * The close button and, while HandleEscapeKey is true, the Escape key both hide the cover.
 */
using Microsoft.Win32;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using static Melverix.Linkup.Client.Controls.UIElementCover;
using TextBox = System.Windows.Controls.TextBox;

namespace Melverix.Linkup.Client.Controls
{
    public partial class UIElementCover : UserControl, IUIElementCover
    {
        #region - Properties -

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static readonly DependencyProperty CloseButtonProperty =
            DependencyProperty.Register(nameof(CloseButton),
                typeof(Boolean), typeof(UIElementCover),
                new PropertyMetadata(true));

        public bool AutoSize
        {
            get { return this.autoSize; }
            set { this.autoSize = value; }
        }
        /// <summary>
        /// Read only when ChildContent changes, so it must be set before ChildContent to take
        /// effect.
        /// </summary>
        private bool autoSize = false;

        public Boolean CloseButton
        {
            get { return (Boolean)GetValue(CloseButtonProperty); }
            set { SetValue(CloseButtonProperty, value); }
        }

        /// <summary>
        /// The default is semi-transparent black; the metadata holds this one brush instance, so
        /// every cover that never sets its own shares it.
        /// </summary>
        public static readonly DependencyProperty BackgroundBrushProperty =
            DependencyProperty.Register(nameof(BackgroundBrush),
                typeof(Brush), typeof(UIElementCover),
                new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66000000"))));

        public Brush BackgroundBrush
        {
            get { return (Brush)GetValue(BackgroundBrushProperty); }
            set { SetValue(BackgroundBrushProperty, value); }
        }
        public static readonly DependencyProperty ChildContentProperty =
            DependencyProperty.Register(nameof(ChildContent),
                typeof(FrameworkElement), typeof(UIElementCover),
                new PropertyMetadata(null, ChildContentProperty_SourceUpdated));

        public FrameworkElement ChildContent
        {
            get { return (FrameworkElement)GetValue(ChildContentProperty); }
            set { SetValue(ChildContentProperty, value); }
        }

        /// <summary>
        /// Setting this adds the cover to the grid's children; setting it again to another grid
        /// moves it there from its old panel.
        /// </summary>
        public static readonly DependencyProperty GridProperty =
            DependencyProperty.Register(nameof(Grid),
                typeof(Grid), typeof(UIElementCover),
                new PropertyMetadata(null, Grid_SourceUpdated));

        public Grid Grid
        {
            get { return (Grid)GetValue(GridProperty); }
            set { SetValue(GridProperty, value); }
        }

        /// <summary>
        /// Show resets this to false; only the setter or SetDialogResult can make it true.
        /// </summary>
        public bool DialogResult
        {
            get
            {
                return this.dialogResult;
            }
            set
            {
                this.dialogResult = value;
            }
        }
        private bool dialogResult = false;

        public bool HandleEscapeKey
        {
            get
            {
                return this.handleEscapeKey;
            }
            set
            {
                this.handleEscapeKey = value;
            }
        }
        /// <summary>
        /// Defaults to true, so Escape hides the cover unless this is turned off.
        /// </summary>
        bool handleEscapeKey = true;
        #endregion

        #region - Constructors -

        public UIElementCover()
        {
            InitializeComponent();

            // Starting Hidden lets the first Show pass its early-return check and raise Showed.
            this.Visibility = Visibility.Hidden;
            // Sets Background directly, separately from BackgroundBrush.
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66000000"));
        }

        public UIElementCover(Grid grid)
            : this()
        {
            // Setting Grid runs Grid_SourceUpdated, which attaches the cover to that grid.
            this.Grid = grid;
        }

        #endregion
        #region - Methods -

        /// <summary>
        /// Escape hides without touching DialogResult, so the result stays false unless
        /// SetDialogResult was called while shown.
        /// </summary>
        private void uiElementCover_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.HandleEscapeKey == false)
            {
                return;
            }
            if (e.Key == Key.Escape)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Each new content loses its Effect, and with AutoSize its Width and Height become NaN
        /// (Auto), so it sizes to its own content instead of fixed values.
        /// </summary>
        private static void ChildContentProperty_SourceUpdated(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var uiElementCover = sender as UIElementCover;
            if (uiElementCover == null)
            {
                return;
            }
            if (uiElementCover.ChildContent == null)
            {
                return;
            }
            uiElementCover.ChildContent.Effect = null;
            if (uiElementCover.AutoSize == true)
            {
                uiElementCover.ChildContent.Width = Double.NaN;
                uiElementCover.ChildContent.Height = Double.NaN;
            }
        }

        /// <summary>
        /// The dependency-property callback is static, so it forwards to the instance that changed.
        /// </summary>
        private static void Grid_SourceUpdated(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var uiElementCover = sender as UIElementCover;
            if (uiElementCover == null)
            {
                return;
            }
            uiElementCover.GridSet();
        }


        /// <summary>
        /// A null Grid does nothing, leaving the cover in its current parent.
        /// </summary>
        private void GridSet()
        {
            var grid = this.Grid;
            if (grid != null)
            {
                (this.Parent as Panel)?.Children.Remove(this);
                // An element can have only one parent panel, so it is removed from the old one
                // above; otherwise Add would throw.
                grid.Children.Add(this);

                // For example, a grid with 3 rows and 2 columns gives RowSpan 3 and ColumnSpan 2;
                // with no definitions the grid has one implicit cell and the spans stay at 1.
                if (grid.RowDefinitions.Count > 0)
                {
                    Grid.SetRowSpan(this, grid.RowDefinitions.Count);
                }
                if (grid.ColumnDefinitions.Count > 0)
                {
                    Grid.SetColumnSpan(this, grid.ColumnDefinitions.Count);
                }
                // Int32.MaxValue keeps the cover drawn above every sibling in the grid.
                Panel.SetZIndex(this, Int32.MaxValue);
            }
        }


        public void SetDialogResult(bool result)
        {
            this.dialogResult = result;
        }

        public void Show()
        {
            // An already visible cover neither raises Showed again nor resets DialogResult.
            if (this.Visibility == Visibility.Visible)
            {
                return;
            }
            this.dialogResult = false;
            this.Visibility = Visibility.Visible;
            if (this.Showed != null)
            {
                // Raised after the cover is visible, which is when CoverMessageBoxView fills in
                // its content.
                this.Showed.Invoke(this, new EventArgs());
            }
        }

        public void Hide()
        {
            // Only Hidden counts as already hidden; a Collapsed cover still becomes Hidden and
            // raises Hid.
            if (this.Visibility == Visibility.Hidden)
            {
                return;
            }
            this.Visibility = Visibility.Hidden;
            if (this.Hid != null)
            {
                this.Hid.Invoke(this, new EventArgs());
            }
        }

        #endregion

        #region - Event Handlers -
        public event EventHandler Hid;
        public event EventHandler Showed;

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing always reports false, overriding any earlier SetDialogResult.
            this.dialogResult = false;
            this.Hide();
        }
        #endregion
    }
}
