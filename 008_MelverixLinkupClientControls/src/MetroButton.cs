/*
 * Provides a button that shows a picture and an optional text header, both taken from parts of its
 * template. Header and ImageSource changes and IsEnabled changes all go through two refresh
 * methods. These do nothing until OnApplyTemplate has found the image and text parts, and
 * assigning a part reruns its refresh, so values set earlier appear once the template exists. When
 * disabled, the whole button is dimmed and the picture is swapped for the given disabled picture
 * or a grey copy.
 */
namespace Melverix.Linkup.Client.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

[ContentProperty(nameof(Header))]
public partial class MetroButton : Button
{
    #region Dependency Properties

    /// <summary>
    /// Header is also the XAML content property, so text placed between the tags sets this string
    /// rather than Button content.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(string), typeof(MetroButton), new PropertyMetadata(OnHeaderPropertyChanged));
    public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(MetroButton), new PropertyMetadata(default(ImageSource), OnImageSourcePropertyChanged));
    /// <summary>
    /// No change callback is registered, so a new disabled picture appears only on the next refresh
    /// caused by ImageSource, IsEnabled or a new image part.
    /// </summary>
    public static readonly DependencyProperty DisabledImageSourceProperty = DependencyProperty.Register(nameof(DisabledImageSource), typeof(ImageSource), typeof(MetroButton), new PropertyMetadata(default(ImageSource)));

    #endregion

    #region Part

    private Image? Part_ImageBackup;
    private TextBlock? Part_HeaderBackup;
    /// <summary>
    /// Assigning a part reruns its refresh at once; a null part turns later refreshes into no-ops.
    /// </summary>
    public Image? Part_Image
    {
        get => Part_ImageBackup;
        set
        {
            Part_ImageBackup = value;
            RefreshImageSource();
        }
    }
    public TextBlock? Part_Header
    {
        get => Part_HeaderBackup;
        set
        {
            Part_HeaderBackup = value;
            RefreshHeaderVisibility();
        }
    }

    #endregion

    public string Header
    {
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    public ImageSource DisabledImageSource
    {
        get => (ImageSource)GetValue(DisabledImageSourceProperty);
        set => SetValue(DisabledImageSourceProperty, value);
    }

    public MetroButton()
    {
        // Makes WPF look up the default style keyed by this type, which supplies the template
        // whose parts OnApplyTemplate reads.
        DefaultStyleKey = typeof(MetroButton);
        this.IsEnabledChanged += OnIsEnabledPropertyChanged;
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // A part missing from the template, or of another type, becomes null through the as casts,
        // and the refresh methods then skip it.
        Part_Image = GetTemplateChild(PartImageName) as Image;
        Part_Header = GetTemplateChild(PartHeaderName) as TextBlock;
    }

    private static void OnHeaderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MetroButton)d).RefreshHeaderVisibility();
    private static void OnImageSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((MetroButton)d).RefreshImageSource();

    private void RefreshHeaderVisibility()
    {
        if (Part_Header is null)
            return;
        // A null or empty Header collapses the text block so it takes no space.
        Part_Header.Visibility = string.IsNullOrEmpty(this.Header) ? Visibility.Collapsed : Visibility.Visible;
    }

    private void OnIsEnabledPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        RefreshImageSource();
        // Button opacity multiplies with the image's, so a greyed picture shows at 0.5 × 0.7 =
        // 0.35.
        if (this.IsEnabled)
            this.Opacity = 1;
        else
            this.Opacity = 0.5;
    }

    private void RefreshImageSource()
    {
        if (Part_Image is null)
            return;
        // This is checked before IsEnabled, so without a main picture nothing is shown even if a
        // disabled picture is set.
        if (this.ImageSource is null)
        {
            Part_Image.Source = null;
            return;
        }

        if (this.IsEnabled)
        {
            Part_Image.Source = this.ImageSource;
            Part_Image.Opacity = 1;
        }
        else if (this.DisabledImageSource is null)
        {
            // With no disabled picture given, the source is converted to 16-bit grey on the fly.
            // An ImageSource that is not a BitmapSource, such as a drawing image, is shown as is.
            if (this.ImageSource is BitmapSource bitmapSource)
            {
                // A new converted bitmap is built on each refresh while the button is disabled.
                FormatConvertedBitmap fcb = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
                Part_Image.Source = fcb;
            }
            else
                Part_Image.Source = this.ImageSource;
            // This opacity is reset when the button is enabled again; while disabled the image
            // sits at 0.7 within the button's own opacity.
            Part_Image.Opacity = 0.7;
        }
        else
            Part_Image.Source = this.DisabledImageSource;
    }
}
