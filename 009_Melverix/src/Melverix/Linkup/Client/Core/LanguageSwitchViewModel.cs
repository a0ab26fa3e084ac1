namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// View model of the language switch on the personal settings pages; they hold one and read
    /// nothing from it.
    /// </summary>
    public class LanguageSwitchViewModel
    {
    }
}
