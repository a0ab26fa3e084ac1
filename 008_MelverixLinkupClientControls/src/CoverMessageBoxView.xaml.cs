/*
 * Shows a message box inside a cover (IUIElementCover): the caller sets Text, Image, Button and
 * Callback, and when the cover raises Showed with this control as its ChildContent, LoadMessage
 * fills in the text, icon, visible buttons and focus. Any button click hides the cover first and
 * then passes the matching MessageBoxResult to Callback. Only the constructor that takes a cover
 * subscribes to Showed, so without a cover nothing in this file ever calls LoadMessage.
 */
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Controls
{
    public partial class CoverMessageBoxView : UserControl
    {
        #region - Properties -
        public MessageBoxButton Button
        {
            get { return this.button; }
            set { this.button = value; }
        }
        public MessageBoxImage Image
        {
            get { return this.messageBoxImage; }
            set { this.messageBoxImage = value; }
        }
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }


        private IUIElementCover cover = null;
        private string text;
        private MessageBoxButton button;
        /// <summary>
        /// Defaults to Asterisk, so a box whose Image is never set shows Tips.png.
        /// </summary>
        private MessageBoxImage messageBoxImage = MessageBoxImage.Asterisk;
        #endregion
        /// <summary>
        /// Invoked after the cover is hidden; if it is null, a click only hides the cover.
        /// </summary>
        public Action<MessageBoxResult> Callback;

        #region - Constructors -
        public CoverMessageBoxView()
        {
            this.InitializeComponent();
        }

        public CoverMessageBoxView(IUIElementCover cover)
            : this()
        {
            this.cover = cover;
            // The cover may later show other content, so Cover_Showed filters on ChildContent
            // before loading anything.
            this.cover.Showed += Cover_Showed;
        }



        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus can fail here if buttons are still collapsed; LoadMessage sets focus again
            // once the right buttons are visible.
            this.SetButtonFocus();
        }

        private void Cover_Showed(object sender, EventArgs e)
        {
            if (this.cover.ChildContent != this)
            {
                return;
            }
            this.LoadMessage();
        }

        /// <summary>
        /// Focus goes to Cancel or No whenever the box has one, and to OK only for an OK-only box.
        /// </summary>
        private void SetButtonFocus()
        {
            switch (this.button)
            {
                case MessageBoxButton.OK:
                    this.btnOK.Focus();
                    break;
                case MessageBoxButton.OKCancel:
                    this.btnCancel.Focus();
                    break;
                case MessageBoxButton.YesNo:
                    this.btnNo.Focus();
                    break;
                case MessageBoxButton.YesNoCancel:
                    this.btnCancel.Focus();
                    break;
            }
        }


        private void LoadMessage()
        {

            this.textBlock.Text = this.Text;

            if (this.messageBoxImage == MessageBoxImage.None)
            {
                this.image.Visibility = Visibility.Collapsed;
                // With no icon, the icon column shrinks to a fixed 40 units wide.
                this.contentGrid.ColumnDefinitions[0].Width = new GridLength(40);
            }
            else
            {
                string path = null;

                // Error and Stop share Hand's value, Warning shares Exclamation's and Information
                // shares Asterisk's, so each named icon lands in one of these four cases.
                switch (this.messageBoxImage)
                {
                    case MessageBoxImage.Hand:
                        path = "Error.png";
                        break;
                    case MessageBoxImage.Question:
                        path = "Question.png";
                        break;
                    case MessageBoxImage.Asterisk:
                        path = "Tips.png";
                        break;
                    case MessageBoxImage.Exclamation:
                        path = "Warning.png";
                        break;
                }

                // For example, Question gives the relative URI /Res/Images/Question.png.
                ImageSource imgsource = new BitmapImage(new Uri("/Res/Images/" + path, UriKind.Relative));
                this.image.Source = imgsource;
            }

            // All four buttons are collapsed first, so a reused box does not keep buttons from an
            // earlier Button value.
            btnOK.Visibility =
            btnCancel.Visibility =
            btnYes.Visibility =
            btnNo.Visibility = Visibility.Collapsed;


            switch (this.button)
            {
                case MessageBoxButton.OK:
                    btnOK.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.OKCancel:
                    btnOK.Visibility = Visibility.Visible;
                    btnCancel.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNo:
                    btnYes.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    btnYes.Visibility = Visibility.Visible;
                    btnNo.Visibility = Visibility.Visible;
                    btnCancel.Visibility = Visibility.Visible;
                    break;
            }
            // WPF only focuses visible elements, so this must follow the visibility changes above.
            this.SetButtonFocus();

        }

        #region - Event Handlers -

        /// <summary>
        /// Hiding before the callback means the callback runs with the cover already hidden; with
        /// UIElementCover, whose Show ignores calls while visible, this lets the callback show the
        /// cover again.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.cover != null)
            {
                this.cover.Hide();
            }
            if (this.Callback != null)
            {
                this.Callback(MessageBoxResult.OK);
            }
        }


        /// <summary>
        /// Same order as the OK handler: hide, then report Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.cover != null)
            {
                this.cover.Hide();
            }
            if (this.Callback != null)
            {
                this.Callback(MessageBoxResult.Cancel);
            }
        }

        /// <summary>
        /// Same order as the OK handler: hide, then report Yes.
        /// </summary>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            if (this.cover != null)
            {
                this.cover.Hide();
            }
            if (this.Callback != null)
            {
                this.Callback(MessageBoxResult.Yes);
            }
        }

        /// <summary>
        /// Same order as the OK handler: hide, then report No.
        /// </summary>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            if (this.cover != null)
            {
                this.cover.Hide();
            }
            if (this.Callback != null)
            {
                this.Callback(MessageBoxResult.No);
            }
        }
        #endregion
    }
}
