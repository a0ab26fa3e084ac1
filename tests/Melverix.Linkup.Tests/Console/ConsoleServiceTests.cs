/*
 * Checks that ConsoleService's HandleHttpRequestThrowException switch makes API calls fail with an
 * Exception on the result before any request reaches the loopback server. It also checks that
 * clearing the switch lets the next call through to the server.
 */
using Melverix.Linkup.Client.Console;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.ApiContract;
using Prism.Ioc;
using Xunit;

namespace Melverix.Linkup.Tests.Console
{
    /// <summary>
    /// The collection makes these tests share CoreTestHost's container, and xUnit does not run them
    /// in parallel with other tests of that collection.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class ConsoleServiceTests
    {
        [Fact]
        public void ForcedHttpFailureComesBackWithoutRequestUntilSwitchedBack()
        {
            // As the Shell's App.RegisterTypes registers it.
            CoreTestHost.Container.RegisterInstance<IConsoleService>(ConsoleService.Instance);
            // The server answers every request with the same success JSON, so only the Requests
            // count shows whether a call got through.
            using (var api = new LoopbackApi(r => "{\"successful\":true}"))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                try
                {
                    ConsoleService.Instance.HandleHttpRequestThrowException = true;
                    var forced = ApiUnity.Instance.Customer.GetCustomerList(new GetListDataArgs());
                    Assert.NotNull(forced.Exception);
                    Assert.True(api.Requests.IsEmpty);

                    ConsoleService.Instance.HandleHttpRequestThrowException = false;
                    var result = ApiUnity.Instance.Customer.GetCustomerList(new GetListDataArgs());
                    Assert.Null(result.Exception);
                    Assert.Single(api.Requests);
                }
                finally
                {
                    // The switch is reset here because ConsoleService.Instance is shared, and a
                    // failed assertion above would otherwise leave later API calls in the run
                    // failing.
                    ConsoleService.Instance.HandleHttpRequestThrowException = false;
                }
            }
        }
    }
}
