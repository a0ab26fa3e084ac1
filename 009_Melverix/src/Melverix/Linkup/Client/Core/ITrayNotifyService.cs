/*
 * Shows a tray notification bubble carrying the given message text.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface ITrayNotifyService
    {
        void ShowBubbleWithContent(string message);
    }
}
