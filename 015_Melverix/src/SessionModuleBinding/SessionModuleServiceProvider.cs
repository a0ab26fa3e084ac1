/*
 * Implements the session module service: each CreateSendOfflineMessageView call returns a new
 * SendOfflineMessageEditorView.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Modules.Session;

namespace SessionModuleBinding
{
    internal class SessionModuleServiceProvider : ISessionModuleService
    {
        public ISendOfflineMessageView CreateSendOfflineMessageView()
        {
            return new SendOfflineMessageEditorView();
        }
    }

}
