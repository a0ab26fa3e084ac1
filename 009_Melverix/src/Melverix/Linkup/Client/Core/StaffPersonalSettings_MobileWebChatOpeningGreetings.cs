/*
 * Holds one staff greeting string as a plain auto-property.
 */
namespace Melverix.Linkup.Client.Core
{
    public class StaffPersonalSettings_MobileWebChatOpeningGreetings : BaseModel
    {
        /// <summary>
        /// 欢迎语
        /// </summary>
        public string Greetings { get; set; }
    }
}
