using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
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

        /// <summary>
        /// A 200 reply that is not JSON (an HTML page from a proxy) is dropped like a failed
        /// request, not rethrown from the async void report onto the Shell's UI context.
        /// </summary>
        [Fact]
        public void NonJsonReplyIsNotRethrownOntoTheCallersContext()
        {
            using (var api = new LoopbackApi(r => "<html>Service Unavailable</html>"))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                var reporterType = Type.GetType("App.LoginReporting.LoginRecordReporter, Melverix.Linkup.Client.Shell", true);
                var reporter = reporterType.GetMethod("GetInstance").Invoke(null, null);
                var context = new RecordingContext();
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(context);
                try
                {
                    reporterType.GetMethod("ReportStaffLogin").Invoke(reporter, new object[] { new StaffRunningLogInDto { StaffAccount = "ann", SiteCode = "demo" } });
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }

                Assert.True(CoreTestHost.WaitUntil(() => context.Completed));
                Assert.Empty(context.Thrown);
            }
        }

        /// <summary>
        /// Runs what is posted to it at once and keeps what that throws, which the UI dispatcher
        /// would otherwise raise.
        /// </summary>
        private sealed class RecordingContext : SynchronizationContext
        {
            public readonly ConcurrentQueue<Exception> Thrown = new ConcurrentQueue<Exception>();
            public volatile bool Completed;

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception ex)
                {
                    Thrown.Enqueue(ex);
                }
            }

            public override void OperationCompleted()
            {
                Completed = true;
            }
        }
    }
}
