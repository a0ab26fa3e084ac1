/*
 * Navigation bar button built from a navigation codon and its path settings. The constructor
 * copies Header, Number and IsEnabled from the path's string property map and wires Click to the
 * codon's action. Whenever IsEnabled changes, a Path icon is recolored with the accent brush or
 * the disabled brush. Header is the XAML content property.
 */
using Melverix.Linkup.Client.Core;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Melverix.Linkup.Client.Shell
{
    /// <summary>导航栏按钮</summary>
    [ContentProperty(nameof(Header))]
    public class NavigationButton : Button
    {
        public string AuthorizeKey { get; set; } 

        /// <summary>菜单标题</summary>
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        /// <summary>菜单序号</summary>
        public int Number
        {
            get { return (int)GetValue(NumberProperty); }
            set { SetValue(NumberProperty, value); }
        }
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(NavigationButton), new PropertyMetadata(null));

        public static readonly DependencyProperty NumberProperty =
            DependencyProperty.Register("Number", typeof(int), typeof(NavigationButton), new PropertyMetadata(0));

        private NavigationCodon codon;
        private NavigationPathCodon path;
        public NavigationButton(NavigationCodon codon, NavigationPathCodon path)
        {
            this.DefaultStyleKey = typeof(NavigationButton);

            this.codon = codon;
            this.path = path;
            // Each key is optional. The values are strings, so a Number that is not an integer or
            // an IsEnabled that is not True/False makes int.Parse or bool.Parse throw, and the
            // button is not built.
            if (path.Propertys.Keys.Contains("Header"))
                this.Header = path.Propertys["Header"];
            if (path.Propertys.Keys.Contains("Number"))
                this.Number = int.Parse(path.Propertys["Number"]);
            if (path.Propertys.Keys.Contains("IsEnabled"))
                this.IsEnabled = bool.Parse(path.Propertys["IsEnabled"]);
            // With no action, the button has no click behavior of its own.
            if (codon.Action != null)
            {
                this.Click += (btnSender, btnArgs) =>
                {
                    codon.Action();
                };
            }

            // Subscribed after IsEnabled may have been set above, so that initial value does not
            // trigger a recolor.
            this.IsEnabledChanged += NavigationButton_IsEnabledChanged;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        #region 事件
        private void NavigationButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Application.Current == null)
                return;
            Brush resource = Application.Current.FindResource("AccentBrush") as Brush;
            // Only Path content is recolored; any other content is left unchanged.
            Path content = this.Content as Path;
            if (content != null)
            {
                if (this.IsEnabled)
                {
                    content.Fill = resource;
                }
                else
                {
                    content.Fill = disableResource;
                }
            }
        }
        #endregion
        /// <summary>
        /// Read once at type initialization, so Application.Current and the ControlBorder2 resource
        /// must exist before NavigationButton is first used.
        /// </summary>
        private static Brush disableResource = Application.Current.FindResource("ControlBorder2") as Brush;
    }
}
