/*
 * Holds one staff greeting string as a plain auto-property, the same shape as the mobile version.
 */
namespace Melverix.Linkup.Client.Core
{
    public class StaffPersonalSettings_WebChatOpeningGreetings : BaseModel
    {
        /// <summary>
        /// 欢迎语
        /// </summary>
        public string Greetings { get; set; }
    }
}
