/*
 * Single-method contract that persists application settings through Save.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IApplicationSettingsService
    {
        void Save();
    }
}
