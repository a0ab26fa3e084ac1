/*
 * Calls two module-screen API methods through ApiUnity.Instance, with the arguments their views
 * pass, against a LoopbackApi. Each test checks both the parsed reply and the request that went
 * out. The paths these methods post to are numeric names under /api/, asserted as they stand.
 */
using System;
using System.Linq;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melverix.Linkup.Tests.Modules
{
    /// <summary>
    /// The API calls the module screens load with, made as the screens make them, against the
    /// loopback listener. The API names are hidden strings: the stand-in gives their index.
    /// </summary>
    [Collection(CoreTestHost.Collection)]
    public class ModuleApiTests
    {
        [Fact]
        public void QuicklyReplyListComesWithCategoriesAndTheirItems()
        {
            // The one category holds its own quicklyReply list, so each item comes back with a
            // nested QuicklyReply collection.
            string reply = "{\"successful\":true,\"data\":{\"pagingInfo\":{\"totalCount\":1},\"data\":[{\"name\":\"Greetings\",\"quicklyReply\":[{\"name\":\"Hello\"}]}]}}";
            using (var api = new LoopbackApi(r => reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;
                // As QuicklyReplyPortalView.LoadData asks.
                var args = new GetListDataArgs();
                // Parameters and PagingInfo already exist on new args, so the test fills them
                // without creating them.
                args.Parameters.Add("StaffId", Guid.NewGuid());
                args.PagingInfo.CurrentPage = 1;
                args.PagingInfo.PageSize = 100;

                var result = ApiUnity.Instance.QuicklyReply.GetQuicklyReplyCategoryAndItemList(args);

                Assert.True(result.Successful, result.Message);
                // Single also asserts that the reply held exactly one category.
                var category = result.NormalResult.Data.Data.Single();
                Assert.Equal("Greetings", category.Name);
                Assert.Equal("Hello", category.QuicklyReply.Single().Name);
                Assert.True(api.Requests.TryDequeue(out var request));
                Assert.Equal("/api/3764", request.Path);
                // The page size set on PagingInfo goes out as pagingInfo.pageSize in the camelCase
                // body.
                Assert.Equal(100, (int)JObject.Parse(request.Body)["pagingInfo"]["pageSize"]);
            }
        }

        [Fact]
        public void RobotItemTreeComesWithChildrenForTheChosenLanguage()
        {
            // Here data is a plain array of tree nodes, not a paged list, so NormalResult.Data is
            // read directly.
            string reply = "{\"successful\":true,\"data\":[{\"title\":\"Opening hours\",\"children\":[{\"title\":\"Weekend\"}]}]}";
            using (var api = new LoopbackApi(r => reply))
            {
                ServiceUnity.ConfigurationService.ApiAddress = api.Address;

                // As RobotItemSettingsView asks, with the language chosen in its combo box.
                var result = ApiUnity.Instance.Robot.GetRobotItemTree(new GetRobotItemTreeArgs { Language = "en-US" });

                Assert.True(result.Successful, result.Message);
                var item = result.NormalResult.Data.Single();
                Assert.Equal("Opening hours", item.Title);
                // Children come back nested under each node, one level down.
                Assert.Equal("Weekend", item.Children.Single().Title);
                Assert.True(api.Requests.TryDequeue(out var request));
                Assert.Equal("/api/3508", request.Path);
                // The language from the args goes out as language in the body.
                Assert.Equal("en-US", (string)JObject.Parse(request.Body)["language"]);
            }
        }
    }
}
