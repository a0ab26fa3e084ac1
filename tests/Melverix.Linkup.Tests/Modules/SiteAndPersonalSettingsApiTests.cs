/*
 * Drives the site and personal settings API wrappers against a loopback listener, checking both
 * what they parse from canned replies and what they put on the wire. Each test points
 * ConfigurationService.ApiAddress at its own LoopbackApi, whose reply function answers by request
 * path, calls the wrappers through ApiUnity.Instance, then inspects api.Requests in call order.
 * Bodies are read as JSON with camel-cased keys, while some values travel in the query string
 * instead. The tests write shared ServiceUnity state (API address, site, skill group settings),
 * which is why the class sits in the Core collection.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using Newtonsoft.Json.Linq;
using Prism.Ioc;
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
            // Only the get answers with data; the update, and any other path, gets a bare success,
            // so the update's result shows only that the wrapper accepts such a reply.
            string Reply(LoopbackRequest r) => r.Path.EndsWith("/GetSiteSettings_WebChatStyle")
                ? "{\"successful\":true,\"data\":{\"themeGeneralColor\":\"#FF0080\",\"chatWindowTitle\":\"Hi\"}}"
                : "{\"successful\":true}";
            using (var api = new LoopbackApi(Reply))
            {
                // Every wrapper builds its URL from this shared address, so it must be set before
                // the calls below, and each test sets it again for its own listener.
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // The login sets the site; the get sends its id.
                var siteId = Guid.NewGuid();
                ServiceUnity.LocalContextService.Site = new Site { Id = siteId };

                var get = ApiUnity.Instance.Site.GetSiteSettings_WebChatStyle();
                var update = ApiUnity.Instance.Site.UpdateSiteSettings_WebChatStyle(new SiteSettings_WebChatStyleInDto { ChatWindowTitle = "Hello", ButtonColor = "#000000" });

                Assert.True(get.Successful, get.Message);
                Assert.Equal("#FF0080", get.NormalResult.Data.ThemeGeneralColor);
                // The get ran before the update, so the first recorded request is the one whose
                // query string must carry the site id.
                Assert.Equal(siteId.ToString(), api.Requests.First().Query["siteId"]);
                Assert.True(update.Successful, update.Message);
                var request = api.Requests.Last();
                Assert.Equal("/api/Site/UpdateSiteSettings_WebChatStyle", request.Path);
                // ChatWindowTitle set on the DTO arrives in the body as chatWindowTitle, so the
                // body is serialized with camel-cased names.
                Assert.Equal("Hello", (string)JObject.Parse(request.Body)["chatWindowTitle"]);
            }
        }

        [Fact]
        public void PersonalSettingsLoadAndPasswordUpdateSendsMd5Passwords()
        {
            var staffId = Guid.NewGuid();
            // The reply's newMessage_Sound binds to NewMessage_Sound on the parsed result, which
            // is asserted true below.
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
                // The last request is the password update, since the remind get ran before it.
                var request = api.Requests.Last();
                Assert.Equal("/api/StaffPersonalSettings/UpdatePassword", request.Path);
                var body = JObject.Parse(request.Body);
                Assert.Equal(staffId, (Guid)body["staffId"]);
                // The hashes are computed again for comparison: the body must hold the MD5 text
                // exactly as passed in the args.
                Assert.Equal(IOHelper.GetMD5HashFromString("new"), (string)body["newPassword"]);
                Assert.Equal(IOHelper.GetMD5HashFromString("old"), (string)body["oldPassword"]);
            }
        }

        [Fact]
        public void SkillGroupViewListsAddsAndRemovesStaffAndSavesTheSetting()
        {
            var groupId = Guid.NewGuid();
            var staffIds = new[] { Guid.NewGuid(), Guid.NewGuid() };
            // Only the list path answers with a page holding one staff entry, whose id is
            // staffIds[0] and name Alice; the add, remove and save paths get a bare success.
            string Reply(LoopbackRequest r) => r.Path == "/api/3008"
                ? "{\"successful\":true,\"data\":{\"pagingInfo\":{\"totalCount\":1},\"data\":[{\"id\":\"" + staffIds[0] + "\",\"name\":\"Alice\"}]}}"
                : "{\"successful\":true}";
            using (var api = new LoopbackApi(Reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // The login keeps the setting here (LoaderSynchronizer), as the Shell registers the service.
                if (!CoreTestHost.Container.IsRegistered<SkillGroupService>())
                    CoreTestHost.Container.RegisterInstance<SkillGroupService>(new SkillGroupService());
                var settingsId = Guid.NewGuid();
                // The save below takes its Id from these settings, so its body must carry
                // settingsId; Enabled starts false here and the save sends true.
                ServiceUnity.SkillGroup.Settings = new SkillGroupSettings { Id = settingsId, Enabled = false };
                var skillGroupApi = ApiUnity.Instance.SkillGroup;

                // As SkillGroupView.LoadStaffList asks for the selected group.
                var args = new GetListDataArgs();
                // PageSize and the SkillGroupId parameter reappear in the list body as
                // pagingInfo.pageSize and parameters.skillGroupId.
                args.PagingInfo.PageSize = 100;
                args.Parameters.Add("SkillGroupId", groupId);
                var list = skillGroupApi.GetSkillGroupStaffList(args);
                // As btnAddStaff_Click sends the staff chosen in MultipleStaffChooseView (a window).
                var chosen = staffIds.Select(id => new StaffContext { Staff = new Staff { Id = id } }).ToList();
                // The ids keep the order they were chosen in, which is staffIds' order, so the
                // body's staffIdArray can be compared to staffIds directly.
                var add = skillGroupApi.AddStaffListToSkillGroup(new AddStaffListToSkillGroupArgs { SkillGroupId = groupId, StaffIdArray = chosen.Select(m => m.Staff.Id).ToArray() });
                // Unlike the other three calls, remove sends the group and staff ids as query
                // parameters, under the keys checked below.
                var remove = skillGroupApi.RemoveStaffFormSkillGroup(groupId, staffIds[0]);
                // As btnSaveSettings_Click sends the ticked check box.
                var save = skillGroupApi.UpdateSkillGroupSettings(new SkillGroupSettingsInDto { Id = ServiceUnity.SkillGroup.Settings.Id, Enabled = true });

                Assert.True(list.Successful, list.Message);
                var staff = list.NormalResult.Data.Data.Single();
                Assert.Equal(staffIds[0], staff.Id);
                Assert.Equal("Alice", staff.Name);
                Assert.True(add.Successful, add.Message);
                Assert.True(remove.Successful, remove.Message);
                Assert.True(save.Successful, save.Message);
                var requests = api.Requests.ToArray();
                // One request per call, in call order: list, add, remove, save; the indexes used
                // below rely on this order.
                Assert.Equal(new[] { "/api/3008", "/api/2812", "/api/2886", "/api/3146" }, requests.Select(r => r.Path));
                var listBody = JObject.Parse(requests[0].Body);
                Assert.Equal(100, (int)listBody["pagingInfo"]["pageSize"]);
                Assert.Equal(groupId, (Guid)listBody["parameters"]["skillGroupId"]);
                var addBody = JObject.Parse(requests[1].Body);
                Assert.Equal(groupId, (Guid)addBody["skillGroupId"]);
                Assert.Equal(staffIds, addBody["staffIdArray"].Select(t => (Guid)t));
                Assert.Equal(groupId.ToString(), requests[2].Query["2962"]);
                Assert.Equal(staffIds[0].ToString(), requests[2].Query["2990"]);
                var saveBody = JObject.Parse(requests[3].Body);
                Assert.Equal(settingsId, (Guid)saveBody["id"]);
                Assert.True((bool)saveBody["enabled"]);
            }
        }
    }
}
