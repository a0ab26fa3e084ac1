/*
 * Staff login details that LoginRecordReporter serializes to JSON and posts to the audit
 * user-login endpoint.
 */
using System;

namespace Melverix.Linkup.Client.Shell
{
    public class StaffRunningLogInDto
    {
        public Guid? CustomerId { get; set; }
        public string ServerIP { get; set; }
        public string StaffAccount { get; set; }
        public string SiteCode { get; set; }
        public string ResourceAddress { get; set; }
        public string HostAddress { get; set; }
    }
}
