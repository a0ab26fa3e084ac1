/*
 * Gates WPF elements on a permission string through attached properties. Setting Authoryitys runs
 * CheckAuthority, which asks ServiceUnity.LocalContextService.CheckAuthorize about the string; on
 * false, it disables the element, collapses it and/or calls a callback, as the three reject
 * properties say. The outcome is stored in the private hasAuthority attached value. The
 * reject-property change handlers read that value, so a flag changed after the check still takes
 * effect on a denied element.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Derives from Grid but adds only static members. The attached properties can sit on any
    /// DependencyObject, but the disable and collapse actions need a UIElement.
    /// </summary>
    public class AuthorityGrid : Grid
    {
        /// <summary>
        /// Holds the check outcome per element. It is null until CheckAuthority runs outside design
        /// mode. It is false when the string is denied, empty or set on a non-UIElement, and true
        /// only when the service grants the string.
        /// </summary>
        private static readonly DependencyProperty hasAuthorityProperty = DependencyProperty.RegisterAttached("hasAuthority", typeof(bool?), typeof(AuthorityGrid), new UIPropertyMetadata(null));

        private static bool? GetHasAuthority(DependencyObject obj)
        {
            if (obj == null) return true;
            return (bool?)obj.GetValue(hasAuthorityProperty);
        }

        private static void SetHasAuthority(DependencyObject obj, bool? value)
        {
            if (obj == null) return;
            obj.SetValue(hasAuthorityProperty, value);
        }

        #region Property

        public static readonly DependencyProperty AuthoryitysProperty =
        DependencyProperty.RegisterAttached("Authoryitys", typeof(string), typeof(AuthorityGrid),
        new UIPropertyMetadata(null, AuthoritysChanged));

        public static string GetAuthoryitys(DependencyObject obj)
        {
            if (obj == null) return string.Empty;
            return obj.GetValue(AuthoryitysProperty) as string;
        }

        public static void SetAuthoryitys(DependencyObject obj, string value)
        {
            if (obj == null) return;
            obj.SetValue(AuthoryitysProperty, value);
        }

        /// <summary>
        /// Defaults to true, so a denied element is disabled unless this is set to false.
        /// </summary>
        public static readonly DependencyProperty AuthorityRejectDisabledProperty =
        DependencyProperty.RegisterAttached("AuthorityRejectDisabled", typeof(bool), typeof(AuthorityGrid),
        new UIPropertyMetadata(true, AuthorityRejectDisabledChanged));

        public static bool GetAuthorityRejectDisabled(DependencyObject obj)
        {
            if (obj == null) return true;
            return (bool)obj.GetValue(AuthorityRejectDisabledProperty);
        }

        public static void SetAuthorityRejectDisabled(DependencyObject obj, bool value)
        {
            if (obj == null) return;
            obj.SetValue(AuthorityRejectDisabledProperty, value);
        }

        /// <summary>
        /// Defaults to false, so an element is collapsed only when this is set to true.
        /// </summary>
        public static readonly DependencyProperty AuthorityRejectInvisibleProperty =
        DependencyProperty.RegisterAttached("AuthorityRejectInvisible", typeof(bool), typeof(AuthorityGrid),
        new UIPropertyMetadata(false, AuthorityRejectInvisibleChanged));

        public static bool GetAuthorityRejectInvisible(DependencyObject obj)
        {
            if (obj == null) return false;
            return (bool)obj.GetValue(AuthorityRejectInvisibleProperty);
        }

        public static void SetAuthorityRejectInvisible(DependencyObject obj, bool value)
        {
            if (obj == null) return;
            obj.SetValue(AuthorityRejectInvisibleProperty, value);
        }

        /// <summary>
        /// The callback receives the denied element itself and runs after the disable and collapse
        /// steps.
        /// </summary>
        public static readonly DependencyProperty AuthorityRejectCallbackProperty =
        DependencyProperty.RegisterAttached("AuthorityRejectCallback", typeof(Action<DependencyObject>), typeof(AuthorityGrid),
        new UIPropertyMetadata(null, AuthorityRejectCallbackChanged));

        public static Action<DependencyObject> GetAuthorityRejectCallback(DependencyObject obj)
        {
            if (obj == null) return null;
            return obj.GetValue(AuthorityRejectCallbackProperty) as Action<DependencyObject>;
        }

        public static void SetAuthorityRejectCallback(DependencyObject obj, Action<DependencyObject> value)
        {
            if (obj == null) return;
            obj.SetValue(AuthorityRejectCallbackProperty, value);
        }
        #endregion

        #region Change event

        /// <summary>
        /// Every new value triggers a full re-check. WPF does not raise this callback when the
        /// value set equals the one already held.
        /// </summary>
        public static void AuthoritysChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CheckAuthority(d);
        }

        /// <summary>
        /// Acts only on an element whose hasAuthority is already false. Setting the flag back to
        /// false later does not re-enable the element.
        /// </summary>
        public static void AuthorityRejectDisabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (GetHasAuthority(d) == null) return;
            var reject = GetAuthorityRejectDisabled(d);
            if (GetHasAuthority(d) == false && reject)
            {
                var control = d as UIElement;
                if (control != null) control.IsEnabled = false;
            }
        }

        public static void AuthorityRejectInvisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (GetHasAuthority(d) == null) return;
            var reject = GetAuthorityRejectInvisible(d);
            if (GetHasAuthority(d) == false && reject)
            {
                var control = d as UIElement;
                if (control != null) control.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Runs a newly attached callback at once if the element was already marked false, so a
        /// callback set after the check still fires.
        /// </summary>
        public static void AuthorityRejectCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (GetHasAuthority(d) == null) return;
            if (GetHasAuthority(d) == false)
            {
                var method = GetAuthorityRejectCallback(d);
                if (method != null) method(d);
            }
        }
        #endregion

        #region Common
        public static void CheckAuthority(DependencyObject d)
        {
            // Returning here leaves hasAuthority null, so the change handlers also do nothing in
            // the designer.
            if (DesignerProperties.GetIsInDesignMode(d)) return;

            // Resetting first means a re-check with an empty string or on a non-UIElement leaves
            // the value false rather than keeping an earlier true.
            SetHasAuthority(d, false);

            string authoryitys = GetAuthoryitys(d);

            if (string.IsNullOrEmpty(authoryitys)) return;

            var element = d as UIElement;
            if (element == null) return;

            // A false result applies each enabled reject action in turn. A true result only
            // records true and does not undo IsEnabled or Visibility changes made by an earlier
            // denial.
            if (!ServiceUnity.LocalContextService.CheckAuthorize(authoryitys))
            {
                if (GetAuthorityRejectDisabled(d))
                {
                    element.IsEnabled = false;
                }

                if (GetAuthorityRejectInvisible(d))
                {
                    element.Visibility = Visibility.Collapsed;
                }

                var method = GetAuthorityRejectCallback(d);
                if (method != null)
                {
                    method(d);
                }
            }
            else
            {
                SetHasAuthority(d, true);
            }
        }
        #endregion
    }
}
