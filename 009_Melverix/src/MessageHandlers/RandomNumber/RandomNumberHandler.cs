/*
 * Answers a random-number message by summing the decimal digits of the number and scaling the sum.
 * The result is sent back through the staff session service with the original sent time and the
 * local token, and the client is then marked as active.
 */
using System;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;
using Melverix.Linkup.SocketContract;
using SocketPackageHandling;

namespace MessageHandlers.RandomNumber
{
    internal class RandomNumberHandler : SocketPackageHandler
    {
        public RandomNumberHandler()
        {
            SetMessageType(MessageType.RandomNumber);
        }

        public override void Handle(IPackage package)
        {
            var message = Newtonsoft.Json.JsonConvert.DeserializeObject<RandomNumberMessage>(package.Content);

            var str = message.Content.RandomNumber.ToString();
            var sum = 0;

            for(var i = 0; i < str.Length; i++)
            {
                // Each character must be a decimal digit for int.Parse to succeed.
                sum += int.Parse(str[i].ToString());
            }

            // Example: 472 gives a digit sum of 13, and 13 * 1013 - 1986 = 11183.
            sum = sum * 1013 - 1986;

            var result = new RandomNumberResultMessage();
            result.Content.RandomNumberResult = sum;
            result.Content.RandomNumberSentTime = message.Content.RandomNumberSentTime;
            result.Content.Token = ServiceUnity.LocalContextService.Token;

            ServiceUnity.StaffSessionService.Send(result);

            ServiceUnity.LocalContextService.SetLastActiveTime(DateTime.Now);
        }
    }
}
