/*
 * Lists the display formats that a date-time picker can be set to.
 */
namespace Melverix.Linkup.Client.Controls
{
    public enum DateTimePickerFormat
    {
        Long,
        Short,
        Time,
        Custom
    }
}
