/*
 * Carries the latest published client version returned by the server: its id, client type, version
 * text and download link.
 */
using Newtonsoft.Json;
using Melverix.Linkup.Client.Controls;
using System;

namespace Melverix.Linkup.Client.Shell.Update
{
    public class PublishedClientVersionDto
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Version { get; set; }

        public string Url { get; set; }
    }
}
