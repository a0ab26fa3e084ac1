/*
 * Round-trips a SocketPackage through SocketPackageConverter's byte frame and checks that broken
 * frames are reported through the result's Successful flag. GetBytes yields a 4-byte head, with a
 * mark at the start and the body length at offset 2, followed by the body, and FromBytes reads it
 * back.
 */
using Melverix.Linkup.SocketContract;
using Newtonsoft.Json;
using System;
using System.Text;
using Xunit;

namespace Melverix.Linkup.Tests.SocketContract
{
    public class SocketPackageConverterTests
    {
        [Fact]
        public void PackageComesBackThroughFrameWithMessageIntact()
        {
            var message = new RandomNumberResultMessage();
            message.Content.RandomNumberResult = 8144;
            // A value far beyond Int32 range, so any narrowing on the way through would change it.
            message.Content.RandomNumberSentTime = 637000000000000000;
            // These characters take more than one UTF-8 byte each, so the length in the head has
            // to count bytes, not characters.
            message.Content.Token = "tök€n";
            var package = new SocketPackage { SiteId = Guid.NewGuid(), StaffId = Guid.NewGuid(), SerialNumber = 7, SentTimes = 2 };
            package.SetContent(message);

            byte[] frame = SocketPackageConverter.GetBytes(package);
            // SocketService's length resolver reads the body length from the 4-byte head.
            Assert.Equal(frame.Length - 4, BitConverter.ToInt16(frame, 2));

            var result = SocketPackageConverter.FromBytes(frame);
            Assert.True(result.Successful);
            var back = result.SocketPackage;
            Assert.Equal(package.SiteId, back.SiteId);
            Assert.Equal(package.StaffId, back.StaffId);
            Assert.Equal(MessageType.RandomNumberResult, back.MessageType);
            Assert.Equal(7, back.SerialNumber);
            Assert.Equal(2, back.SentTimes);
            // NeedAck was never set on the package, and it comes back false.
            Assert.False(back.NeedAck);
            var backMessage = JsonConvert.DeserializeObject<RandomNumberResultMessage>(back.Content);
            Assert.Equal(8144, backMessage.Content.RandomNumberResult);
            Assert.Equal(637000000000000000, backMessage.Content.RandomNumberSentTime);
            Assert.Equal("tök€n", backMessage.Content.Token);
        }

        [Fact]
        public void BrokenFrameIsReportedAsFailure()
        {
            var package = new SocketPackage();
            package.SetContent(new HeartbeatMessage());
            byte[] frame = SocketPackageConverter.GetBytes(package);

            // One byte short, while the head still claims the full body length.
            var truncated = new byte[frame.Length - 1];
            Array.Copy(frame, truncated, truncated.Length);
            Assert.False(SocketPackageConverter.FromBytes(truncated).Successful);

            var wrongMark = (byte[])frame.Clone();
            // Flipping every bit of the first byte breaks the mark and leaves the length right.
            wrongMark[0] ^= 0xFF;
            Assert.False(SocketPackageConverter.FromBytes(wrongMark).Successful);

            byte[] body = Encoding.UTF8.GetBytes("{not json");
            var garbage = new byte[4 + body.Length];
            // Mark copied from a good frame and length set to the 9 bytes of "{not json" (byte 3
            // left zero), so the head is valid and only the JSON fails.
            Array.Copy(frame, garbage, 2);
            garbage[2] = (byte)body.Length;
            Array.Copy(body, 0, garbage, 4, body.Length);
            Assert.False(SocketPackageConverter.FromBytes(garbage).Successful);
        }
    }
}
