/*
 * Data-free marker item that the style selector gives the split style.
 */
namespace Melverix.Linkup.Client.Controls
{
    public class NavigateListBoxSplit
    {
    }
}
