/*
 * Defines the two socket messages that push updated pre-start fill-in settings, one for the site
 * and one for a skill group. Like the other messages, each fixes its MessageType in the base
 * constructor and wraps a Content object created at construction. The Settings property inside
 * that Content starts null.
 */
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract.Messages;

namespace Melverix.Linkup.SocketContract
{
    public class UpdateSiteSettings_CustomerFillInFieldBeforeStartMessage : MessageBase
    {
        public UpdateSiteSettings_CustomerFillInFieldBeforeStartMessage() : base(MessageType.SiteSettingsCustomerFillInFieldBeforeStartUpdated) { }

        public UpdateSiteSettings_CustomerFillInFieldBeforeStartContent Content { get; set; } = new UpdateSiteSettings_CustomerFillInFieldBeforeStartContent();
    }

    public class UpdateSkillGroupSettingsMessage : MessageBase
    {
        public UpdateSkillGroupSettingsMessage() : base(MessageType.SkillGroupCustomerFillInFieldBeforeStartUpdated) { }

        public UpdateSkillGroupSettingsContent Content { get; set; } = new UpdateSkillGroupSettingsContent();
    }
}

namespace Melverix.Linkup.SocketContract.Messages
{
    public class UpdateSiteSettings_CustomerFillInFieldBeforeStartContent
    {
        /// <summary>
        /// Null when nothing changed.
        /// </summary>
        public SiteSettings_CustomerFillInFieldBeforeStartOutDto Settings { get; set; }
    }

    public class UpdateSkillGroupSettingsContent
    {
        /// <summary>
        /// Starts null until set, the same as the site content's Settings.
        /// </summary>
        public SkillGroupSettingsOutDto Settings { get; set; }
    }
}
