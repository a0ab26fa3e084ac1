/*
 * Factory that returns a new DialogMessageListView on every call.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.History;

namespace HistoryServices
{
    internal class HistoryModuleService : IHistoryModuleService
    {
        public IDialogMessageListView CreateDialogMessageListView()
        {
            return new DialogMessageListView();
        }
    }
}
