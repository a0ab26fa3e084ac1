/*
 * Applies a webpage visitation track received over the socket to the matching customer context.
 * Handle deserializes the package JSON, looks up the customer by id and returns if none is found,
 * and records the current page URL and title. It then pushes the mapped track only while the
 * context's track history is loaded or loading.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;

namespace Handlers.CustomerWebpageVisitation
{
    internal class CustomerWebpageVisitationTrackHandler : SocketPackageHandling.SocketPackageHandler
    {
        public CustomerWebpageVisitationTrackHandler() {
            SetMessageType(MessageType.CustomerWebpageVisitationTrackReceived);
        }

        public override void Handle(IPackage package) {
            var message = JsonConvert.DeserializeObject<CustomerWebpageVisitationTrackMessage>(package.Content);
            var webpageVisitationTrack = message.Content.WebpageVisitationTrack;

            var customerContext = CustomerContextService.GetCustomerContext(webpageVisitationTrack.CustomerId);
            if (null == customerContext) {
                return;
            }

            // 更新访客最新页面信息
            customerContext.CurrentPageUrl = webpageVisitationTrack.Url;
            customerContext.CurrentPageTitle = webpageVisitationTrack.Title;

            // The URL and title are already written, so they change even when the track below is
            // dropped as stale or never pushed.
            if ((customerContext.WebpageVisitationTrackLoaded || customerContext.WebpageVisitationTrackLoading)) {
                var track = ObjectMapper.Map<CustomerWebpageVisitationTrack>(webpageVisitationTrack);
                if (customerContext.WebpageVisitationTrackLoaded) {
                    // An equal SentTime also counts as stale, so a message with the same timestamp
                    // as the last applied update is ignored.
                    if (customerContext.LastUpdatedTime >= message.SentTime) {
                        return;
                    }

                    // 更新最后更新时间
                    customerContext.LastUpdatedTime = message.SentTime;

                    customerContext.PushWebpageVisitationTrack(track);
                }
                else if (customerContext.WebpageVisitationTrackLoading) {
                    customerContext.PushWebpageVisitationTrack(track);
                }
            }
        }
    }
}
