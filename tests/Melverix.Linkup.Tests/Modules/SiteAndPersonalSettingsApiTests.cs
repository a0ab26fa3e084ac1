using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using Xunit;

namespace Melverix.Linkup.Tests.Modules
{
    /// <summary>
    /// The API calls the SiteSettings (016) and StaffPersonalSettings (017) screens make, through
    /// the API wrappers they use, against the loopback listener.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class SiteAndPersonalSettingsApiTests
    {
        [Fact]
        public void WebChatStylePageReadsAndSavesSiteSettings()
        {
            string Reply(LoopbackRequest r) => r.Path.EndsWith("/GetSiteSettings_WebChatStyle")
                ? "{\"successful\":true,\"data\":{\"themeGeneralColor\":\"#FF0080\",\"chatWindowTitle\":\"Hi\"}}"
                : "{\"successful\":true}";
            using (var api = new LoopbackApi(Reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // The login sets the site; the get sends its id.
                var siteId = Guid.NewGuid();
                ServiceUnity.LocalContextService.Site = new Site { Id = siteId };

                var get = ApiUnity.Instance.Site.GetSiteSettings_WebChatStyle();
                var update = ApiUnity.Instance.Site.UpdateSiteSettings_WebChatStyle(new SiteSettings_WebChatStyleInDto { ChatWindowTitle = "Hello", ButtonColor = "#000000" });

                Assert.True(get.Successful, get.Message);
                Assert.Equal("#FF0080", get.NormalResult.Data.ThemeGeneralColor);
                Assert.Equal(siteId.ToString(), api.Requests.First().Query["siteId"]);
                Assert.True(update.Successful, update.Message);
                var request = api.Requests.Last();
                Assert.Equal("/api/Site/UpdateSiteSettings_WebChatStyle", request.Path);
                Assert.Equal("Hello", (string)JObject.Parse(request.Body)["chatWindowTitle"]);
            }
        }

        [Fact]
        public void PersonalSettingsLoadAndPasswordUpdateSendsMd5Passwords()
        {
            var staffId = Guid.NewGuid();
            string Reply(LoopbackRequest r) => r.Path.EndsWith("/GetStaffPersonalSettings_Remind")
                ? "{\"successful\":true,\"data\":{\"newMessage_Sound\":true}}"
                : "{\"successful\":true}";
            using (var api = new LoopbackApi(Reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;

                var remind = ApiUnity.Instance.StaffPersonalSettings.GetStaffPersonalSettings_Remind();
                // As UpdatePasswordView sends them: the MD5 text LoginView sends as the password.
                var update = ApiUnity.Instance.StaffPersonalSettings.UpdatePassword(new UpdatePasswordArgs
                {
                    StaffId = staffId,
                    OldPassword = IOHelper.GetMD5HashFromString("old"),
                    NewPassword = IOHelper.GetMD5HashFromString("new"),
                });

                Assert.True(remind.Successful, remind.Message);
                Assert.True(remind.NormalResult.Data.NewMessage_Sound);
                Assert.True(update.Successful, update.Message);
                var request = api.Requests.Last();
                Assert.Equal("/api/StaffPersonalSettings/UpdatePassword", request.Path);
                var body = JObject.Parse(request.Body);
                Assert.Equal(staffId, (Guid)body["staffId"]);
                Assert.Equal(IOHelper.GetMD5HashFromString("new"), (string)body["newPassword"]);
                Assert.Equal(IOHelper.GetMD5HashFromString("old"), (string)body["oldPassword"]);
            }
        }
    }
}
