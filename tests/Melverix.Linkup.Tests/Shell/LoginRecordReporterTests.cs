using System;
using System.Linq;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Shell;
using Xunit;

namespace Melverix.Linkup.Tests.Shell
{
    [Collection(CoreTestHost.Collection)]
    public class LoginRecordReporterTests
    {
        /// <summary>
        /// Shell.OnLoaded's login report reaches the configured API address (it was posted to a
        /// relative URL with no base address and always failed).
        /// </summary>
        [Fact]
        public void LoginReportIsPostedToConfiguredApiAddress()
        {
            using (var api = new LoopbackApi(r => "{\"successful\":true}"))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // LoginRecordReporter is internal to the Shell: reached as Shell.OnLoaded reaches it.
                var reporterType = Type.GetType("App.LoginReporting.LoginRecordReporter, Melverix.Linkup.Client.Shell", true);
                var reporter = reporterType.GetMethod("GetInstance").Invoke(null, null);
                reporterType.GetMethod("ReportStaffLogin").Invoke(reporter, new object[] { new StaffRunningLogInDto { StaffAccount = "ann", SiteCode = "demo" } });

                Assert.True(CoreTestHost.WaitUntil(() => api.Requests.Count > 0));
                var request = api.Requests.Single();
                Assert.Equal("POST", request.Method);
                Assert.Equal("/api/auditlog/userlogin", request.Path);
                Assert.Contains("\"staffAccount\":\"ann\"", request.Body);
            }
        }
    }
}
