/*
 * Checks the client's API wrapper and its login against a LoopbackApi that records each request.
 * The tests cover the request's shape and context headers, the error reported for an unreachable
 * address, and what Login keeps or replaces in local state. Each test points
 * ServiceUnity.ConfigurationService.ApiAddress at its own listener first, because the
 * configuration service is cached for the whole run. Replies are fixed JSON, and the recorded body
 * is read back with JObject.
 */
using System;
using System.Collections.Generic;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Common;
using Melverix.Linkup.Server.Models.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melverix.Linkup.Tests.Core
{
    /// <summary>
    /// Joining the collection makes CoreCollection start the host first and keeps these tests from
    /// running alongside others that use the cached ServiceUnity services.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class ApiRequestServiceTests
    {
        [Fact]
        public void WrapperPostsCamelCaseJsonWithContextHeadersToApiPathAndReturnsData()
        {
            // The paged list is nested inside the result's data, so data.data[0].name is read back
            // as NormalResult.Data.Data[0].Name.
            string reply = "{\"successful\":true,\"data\":{\"pagingInfo\":{\"totalCount\":1},\"data\":[{\"name\":\"Ann\"}]}}";
            using (var api = new LoopbackApi(r => reply))
            {
                // The setter trims the trailing slash; the request still goes to <address>/api/<name>.
                ServiceUnity.ConfigurationService.ApiAddress = api.Address + "/";
                // LocalContextService is one cached instance, so these values stay set for later
                // tests; each header asserted below comes from one of them.
                var local = ServiceUnity.LocalContextService;
                local.Language = "en-US";
                local.SiteCode = "demo";
                local.Token = "token-1";

                // OrderBy is asserted below as orderBy in the body, which matches the camelCase
                // resolver CoreTestHost sets as JsonConvert's default.
                var result = ApiUnity.Instance.Customer.GetCustomerList(new GetListDataArgs { OrderBy = "Name" });

                Assert.True(result.Successful, result.Message);
                Assert.Equal("Ann", result.NormalResult.Data.Data[0].Name);
                // Each test has its own listener, so the first recorded request is this call's.
                Assert.True(api.Requests.TryDequeue(out var request));
                Assert.Equal("POST", request.Method);
                Assert.Equal("/api/Customer/getList", request.Path);
                var body = JObject.Parse(request.Body);
                Assert.Equal("Name", (string)body["orderBy"]);
                // The test never set pagingInfo, yet the body carries it.
                Assert.NotNull(body["pagingInfo"]);
                Assert.Equal("en-US", request.Headers[CustomHttpHeaders.Language]);
                Assert.Equal("demo", request.Headers[CustomHttpHeaders.SiteCode]);
                Assert.Equal("token-1", request.Headers[CustomHttpHeaders.Token]);
            }
        }

        [Fact]
        public void UnreachableAddressComesBackInExceptionNotAsThrow()
        {
            // FreePort returns a port nothing listens on right now, so the connection fails and
            // there is no listener to dispose.
            ServiceUnity.ConfigurationService.ApiAddress = "http://127.0.0.1:" + LoopbackApi.FreePort();

            var result = ApiUnity.Instance.Customer.GetCustomerList(new GetListDataArgs());

            // The failure comes back in the result's Exception, with Successful false and no
            // NormalResult, instead of being thrown to the caller.
            Assert.NotNull(result.Exception);
            Assert.False(result.Successful);
            Assert.Null(result.NormalResult);
        }

        [Fact]
        public void LoginSendsTheMd5PasswordAndKeepsTokenStaffAndSite()
        {
            var staffId = Guid.NewGuid();
            var siteId = Guid.NewGuid();
            // The reply is built from the real result types, so its field names follow the same
            // default settings the client deserializes with.
            var reply = JsonConvert.SerializeObject(new NormalResult<StaffLoginResult>
            {
                Data = new StaffLoginResult
                {
                    Token = "token-2",
                    Staff = new StaffOutDto { Id = staffId, Role = new List<RoleOutDto>() },
                    Site = new SiteOutDto { Id = siteId, Code = "demo" },
                },
            });
            using (var api = new LoopbackApi(r => reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // LoginView sends the MD5 of the typed password.
                var password = IOHelper.GetMD5HashFromString("secret");
                // SiteCode goes in as "Demo" but the body must carry "demo", so Login lower-cases
                // it before posting.
                var args = new StaffLoginArgs { SiteCode = "Demo", Account = "ann", Password = password, Language = "en-US" };

                var result = ServiceUnity.LocalContextService.Login(args);

                Assert.True(result.Successful, result.Message);
                Assert.True(api.Requests.TryDequeue(out var request));
                var body = JObject.Parse(request.Body);
                Assert.Equal(password, (string)body["password"]);
                Assert.Equal("demo", (string)body["siteCode"]);
                Assert.Equal("ann", (string)body["account"]);
                // Login stores the token, staff id and site from the reply; Site is mapped from
                // SiteOutDto by the IMapper that CoreTestHost registers.
                Assert.Equal("token-2", ServiceUnity.LocalContextService.Token);
                Assert.Equal(staffId, ServiceUnity.LocalContextService.StaffId);
                Assert.Equal(siteId, ServiceUnity.LocalContextService.Site.Id);
            }
        }

        [Fact]
        public void RefusedLoginReturnsTheServerMessageAndKeepsTheOldToken()
        {
            using (var api = new LoopbackApi(r => "{\"successful\":false,\"message\":\"wrong password\"}"))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // Preset so the test can see that the refused login leaves the token unchanged.
                ServiceUnity.LocalContextService.Token = "before";

                var result = ServiceUnity.LocalContextService.Login(new StaffLoginArgs { SiteCode = "demo", Account = "ann", Password = "x" });

                Assert.False(result.Successful);
                // The server's message is passed through as the result's Message.
                Assert.Equal("wrong password", result.Message);
                Assert.Equal("before", ServiceUnity.LocalContextService.Token);
            }
        }

        /// <summary>
        /// One staff member logs in, then a second one with no role keys logs in on the same client:
        /// the second gets only its own keys.
        /// </summary>
        [Fact]
        public void ASecondLoginDoesNotKeepTheFirstStaffMembersKeys()
        {
            var local = ServiceUnity.LocalContextService;
            // StaffContext is shared state, so the original is restored in the finally block.
            var before = local.StaffContext;
            local.StaffContext = new StaffContext { Staff = new Staff { Id = Guid.NewGuid() } };
            var roles = new List<RoleOutDto> { new RoleOutDto { RoleAuthorization = new List<RoleAuthorizationDto> { new RoleAuthorizationDto { AuthorizationKey = "Admin.SiteManage" } } } };
            // The lambda captures the roles variable, not its value, so reassigning roles below
            // changes what the second login receives.
            Func<LoopbackRequest, string> respond = r => JsonConvert.SerializeObject(new NormalResult<StaffLoginResult>
            {
                Data = new StaffLoginResult
                {
                    Token = "token",
                    Staff = new StaffOutDto { Id = Guid.NewGuid(), Role = roles },
                    Site = new SiteOutDto { Id = Guid.NewGuid(), Code = "demo" },
                },
            });
            try
            {
                using (var api = new LoopbackApi(respond))
                {
                    ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                    Assert.True(local.Login(new StaffLoginArgs { SiteCode = "demo", Account = "ann", Password = "x" }).Successful);
                    Assert.True(local.CheckAuthorize("Admin.SiteManage"));

                    // From here the reply carries an empty role list, so the second staff member
                    // has no authorization keys.
                    roles = new List<RoleOutDto>();
                    Assert.True(local.Login(new StaffLoginArgs { SiteCode = "demo", Account = "bob", Password = "x" }).Successful);

                    // This fails if the second login adds its keys to the first staff member's
                    // instead of replacing them.
                    Assert.False(local.CheckAuthorize("Admin.SiteManage"));
                }
            }
            finally
            {
                local.StaffContext = before;
            }
        }
    }
}
