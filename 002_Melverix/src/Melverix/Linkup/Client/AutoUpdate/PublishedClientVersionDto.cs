/*
 * Payload shape that ClientVersionService receives as NormalResult<T>.Data from ApiClient.
 */
using System;

namespace Melverix.Linkup.Client.AutoUpdate
{
    public class PublishedClientVersionDto
    {
        public Guid Id { get; set; }
        public string Type { get; set; }

        public string Version { get; set; }

        public string Url { get; set; }
    }
}
