/*
 * Window that loads an image from an absolute URI and shows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// ImageView.xaml 的交互逻辑
    /// </summary>
    public partial class ImageView : Window
    {
        public ImageView()
        {
            InitializeComponent();
        }
        public void ShowImage(string url)
        {
            BitmapImage logo = new BitmapImage();
            logo.BeginInit();
            // A relative path throws UriFormatException here, and UriSource must be set between
            // BeginInit and EndInit.
            logo.UriSource = new Uri(url, UriKind.Absolute);
            logo.EndInit();
            image.Source = logo;
        }
    }
}
