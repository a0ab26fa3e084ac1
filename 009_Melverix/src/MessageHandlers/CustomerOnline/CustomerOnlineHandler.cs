/*
 * Merges a customer-online message into the local customer cache. A customer not yet cached is
 * built from the message's context by the object mapper and added. It is then announced with both
 * CustomerOnlineEvent and a CustomerStatusChangedEvent whose old status is Unknow. An already
 * cached customer is updated in place, subject to the LastUpdatedTime staleness check, and only a
 * status-changed event follows.
 */
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.CustomerOnline
{
    internal class CustomerOnlineHandler : SocketPackageHandler
    {
        public CustomerOnlineHandler()
        {
            SetMessageType(MessageType.CustomerOnline);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerOnlineMessage>(package.Content);
            var customerContext = message.Content.CustomerContext;

            var contextInManager = CustomerContextService.GetCustomerContext(customerContext.CustomerId);

            // The new-customer branch skips the staleness check entirely, so a first message for a
            // customer is always accepted.
            if (contextInManager == null)
            {
                contextInManager = ObjectMapper.Map<CustomerContext>(message.Content.CustomerContext);

                CustomerContextService.AddCustomerContext(contextInManager);

                EventBus.GetEvent<CustomerOnlineEvent>().Publish(new CustomerOnlineEventArgs(contextInManager));
                EventBus.GetEvent<CustomerStatusChangedEvent>().Publish(new CustomerStatusChangedEventArgs(contextInManager, EnumCustomerOnlineStatus.Unknow, contextInManager.Status));
            }
            else
            {
                if (contextInManager.LastUpdatedTime >= message.SentTime)
                {
                    return;
                }

                contextInManager.LastUpdatedTime = message.SentTime;

                // Only the external fields are copied here. Unlike the external-data handler, Name
                // is left unchanged even when ExternalName is set.
                contextInManager.Customer.ExternalId = customerContext.Customer.ExternalId;
                contextInManager.Customer.ExternalName = customerContext.Customer.ExternalName;
                contextInManager.Customer.ExternalData = customerContext.Customer.ExternalData;

                // Captured before the overwrite so the event reports the transition. The event is
                // published even when the old and new status are equal.
                var oldStatus = contextInManager.Status;

                contextInManager.Online = customerContext.Online;
                contextInManager.Status = customerContext.Status;
                contextInManager.StatusChangedTime = customerContext.StatusChangedTime;

                EventBus.GetEvent<CustomerStatusChangedEvent>().Publish(new CustomerStatusChangedEventArgs(contextInManager, oldStatus, contextInManager.Status));
            }
        }
    }
}
