/*
 * Exposes the staff member's reminder settings through one read-only property.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IStaffPersonalSettingsService
    {
        StaffPersonalSettings_Remind StaffPersonalSettings_Remind { get; }
    }
}
