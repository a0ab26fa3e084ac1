namespace Melverix.Linkup.Client.Controls;

public partial class MetroButton
{
    /// <summary>
    /// Names of the template parts that OnApplyTemplate looks up.
    /// </summary>
    private const string PartImageName = "PART_Image";
    private const string PartHeaderName = "PART_Header";
}
