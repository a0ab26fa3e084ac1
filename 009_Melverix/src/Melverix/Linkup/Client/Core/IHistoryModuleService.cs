/*
 * Factory for dialog message list views; each returned view is IDisposable.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IHistoryModuleService
    {
        IDialogMessageListView CreateDialogMessageListView();
    }
}
